namespace ProcessLogTargets
{
    public enum MessageStatus
    {
        Info,
        Debug,
        Error,
        Warn
    }
}
