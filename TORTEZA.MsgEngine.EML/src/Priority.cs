namespace TORTEZA.MsgEngine
{
    /// <summary>
    /// Importance of a mail as the item model keeps it: 0 low, 1 normal, 2 high.
    /// </summary>
    public enum Priority
    {
        PRIORITY_LOW = 0,
        PRIORITY_NORMAL = 1,
        PRIORITY_HIGH = 2
    }
}
