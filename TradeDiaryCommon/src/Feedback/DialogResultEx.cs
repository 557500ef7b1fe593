namespace TradeDiary.Common.Feedback
{
    /// <summary>
    /// Copy from System.Windows.Forms.DialogResult: the button the user closed a message box with.
    /// </summary>
    public enum DialogResultEx
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }
}
