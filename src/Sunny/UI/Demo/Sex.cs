/*
 * Two-member enum with default numbering: Male is 0, Female is 1.
 */
namespace Sunny.UI.Demo
{
    public enum Sex
    {
        Male,
        Female
    }
}
