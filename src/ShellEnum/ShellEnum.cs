namespace ShellEnum
{
    // Kind of an entry in the shell's output pane.
    public enum OutputType
    {
        Info,
        Warning,
        Error
    }
}
