namespace TradeDiary.Common.Settings
{
    /// <summary>
    /// handling properties of a setting "entry" in the settings store
    /// </summary>
    public interface ISettingsEntry
    {
        /// <summary>
        /// The description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// The name of the settings
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Sets the default values for this settings
        /// </summary>
        void SetDefault();

        /// <summary>
        /// The relative index in the settings treeview
        /// </summary>
        int Index { get; }
    }
}
