namespace TradeDiary.Common.Feedback
{
    /// <summary>
    /// Copy from System.Windows.MessageBoxButton
    /// </summary>
    public enum MessageBoxButtonsEx
    {
        //
        // Zusammenfassung:
        //     The message box displays an OK button.
        OK = 0,
        //
        // Zusammenfassung:
        //     The message box displays OK and Cancel buttons.
        OKCancel = 1,
        //
        // Zusammenfassung:
        //     The message box displays Abort, Retry, and Ignore buttons.
        AbortRetryIgnore = 2,
        //
        // Zusammenfassung:
        //     The message box displays Yes, No, and Cancel buttons.
        YesNoCancel = 3,
        //
        // Zusammenfassung:
        //     The message box displays Yes and No buttons.
        YesNo = 4,
        //
        // Zusammenfassung:
        //     The message box displays Cancel and Retry buttons.
        RetryCancel = 5
    }
}
