namespace Common
{
    /// <summary>
    /// Imported with "using static" by a part of the device page Index, which calls none of its
    /// members: the device commands it sends are Index's own command arrays.
    /// </summary>
    public static class CommandHelper
    {
    }
}
