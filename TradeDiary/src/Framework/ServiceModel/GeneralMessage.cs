/*
 * Application-wide notices for a full database reload and for database closing.
 */
namespace TradeDiary.Framework.ServiceModel
{
    public enum GeneralMessage
    {
        FullDatabaseReload,
        ClosingDatabase
    }
}
