namespace TradeDiary.Common
{
    /// <summary>
    /// Tells whether a price came from the database or from a plugin.
    /// </summary>
    public enum DataSource
    {
        Database = 0,    //value read by database
        Plugin = 1,      //value read by plugin
    }
}
