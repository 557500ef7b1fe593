using System;

namespace TradeDiary.Common.License
{
    /// <summary>
    /// basic interface for accessing the license service 
    /// </summary>
    public interface ILicenseService
    {
        /// <summary>
        /// Raised when the license state changes.
        /// </summary>
        event EventHandler<EventArgs> LicenseChanged;

        /// <summary>
        /// Returns found updates; on failure the message is passed back through errorMsg.
        /// </summary>
        string[] CheckForUpdates(bool force, out string errorMsg);

        ManageLicenseStore GetLicenseInformation(string emailAddress, string licenseKey);

        RegisterCode Register(string key);

        RegisterCode RegisterTrial();

        /// <summary>
        /// Frees one hardware slot of the license; order picks which slot.
        /// </summary>
        ManageLicenseRemoveCodes RemoveHardwareID(string emailAddress, string licenseKey, int order);

        /// <summary>
        /// Rechecks the license and updates the current state.
        /// </summary>
        void Validate();

        LicensingState CurrentLicensingState { get; }

        /// <summary>
        /// Expiry of the current license.
        /// </summary>
        DateTime ExpirationDate { get; set; }
        string HardwareID { get; }

        bool IntradayVersion { get; }

        string LastValidInstall { get; }
        /// <summary>
        /// If true writing data to the database is prohibited.<br/>
        /// Certain features were also disabled.
        /// </summary>
        bool ReadOnlyMode { get; }

        /// <summary>
        /// Time left before the license expires.
        /// </summary>
        TimeSpan RemainingTime { get; }
    }
}
