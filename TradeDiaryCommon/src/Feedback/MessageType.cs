namespace TradeDiary.Common.Feedback
{
    /// <summary>
    /// Representation of the different message types,<br/> 
    /// last type messages will be cleared from ui after a while
    /// </summary>
    public enum MessageType
    {
        //
        // Zusammenfassung:
        //     Temporary on UI.
        Success = 0,
        //
        // Zusammenfassung:
        //     Temporary On UI.
        Info = 1,
        //
        // Zusammenfassung:
        //     Permanent on UI.
        Warning = 2,
        //
        // Zusammenfassung:
        //     Permanent on UI.
        Critical = 3,
        //
        // Zusammenfassung:
        //     Not On UI.
        VerboseLog = 4
    }
}
