/*
 * Settings entry for network use: update checks on startup and beta updates, a proxy host and port
 * switched on by UseProxy, and a user name and password switched on by UseAuth.
 */
namespace TradeDiary.Common.Settings
{
    /// <summary>
    /// Network setting handling for up/download etc 
    /// </summary>
    public interface INetworkSettings : ISettingsEntry
    {
        bool CheckUpdatesOnStartup { get; set; }

        string Password { get; set; }

        string ProxyName { get; set; }

        int ProxyPort { get; set; }

        bool UpdateToBeta { get; set; }

        bool UseAuth { get; set; }

        bool UseProxy { get; set; }

        string UserName { get; set; }
    }
}
