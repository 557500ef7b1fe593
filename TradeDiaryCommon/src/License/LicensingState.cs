namespace TradeDiary.Common.License
{
    /// <summary>
    /// Licensing state that decides whether and how the application may start.
    /// </summary>
    public enum LicensingState
    {
        /// <summary>
        /// The installation was invalid, user may not start the application.
        /// </summary>
        Invalid,
        /// <summary>
        /// The full application was locked for 2 weeks, user started fresh installation.
        /// </summary>
        Trial,
        /// <summary>
        /// The application was registerd and valid, user may use the full version.
        /// </summary>
        Valid,
        /// <summary>
        /// The trial period has expired, user may start application only in 
        /// read only mode (connecting is still allowed to avoid pending tasks)
        /// </summary>
        TrialExpired,
        /// <summary>
        /// The subscription expired after this release, user may start 
        /// application and connect to the internet in read only mode.
        /// </summary>
        SubscriptionExpiredNonValid,
        /// <summary>
        /// The subscription expired after this release, user may start application and connect to the internet.
        /// </summary>
        SubscriptionExpiredValid,
        /// <summary>
        /// THe license could not be verified on startup, 
        /// because the hardware ID has be modified or is not known.<br/>
        /// </summary>
        Postponed,
        /// <summary>
        /// The license must be verified before using the application, ensure internet connection.
        /// </summary>
        NotRegistered,
        /// <summary>
        /// The license must be verified before using the application, ensure internet connection.
        /// </summary>
        NotConnected,
        /// <summary>
        /// Internal use only, do not start the application in this state.
        /// </summary>
        Validating
    }
}
