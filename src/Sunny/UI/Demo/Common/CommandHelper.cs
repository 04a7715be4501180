namespace Common
{
    /// <summary>
    /// Imported with "using static" by Index.Alarms.cs, which calls none of its members: the device
    /// commands it sends are Index's own command arrays.
    /// </summary>
    public static class CommandHelper
    {
    }
}
