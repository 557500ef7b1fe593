namespace TradeDiary.Common.Settings
{
    /// <summary>
    /// Some common settings that has no category whearver to fit
    /// </summary>
    public interface IGeneralSettings
    {
        /// <summary>
        /// if true, shows some experimental importmodules which are still under developement or only come useful for a selected small group of user
        /// </summary>
        bool ShowSpecialImportModules { get; set; }
    }
}
