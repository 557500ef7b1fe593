namespace TradeDiary.Common.Feedback
{
    /// <summary>
    /// Copy from System.Windows.Forms.MessageBoxIcon; names that share a value show the same icon.
    /// </summary>
    public enum MessageBoxIconEx
    {
        None = 0,
        Hand = 16,
        Stop = 16,
        Error = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }
}
