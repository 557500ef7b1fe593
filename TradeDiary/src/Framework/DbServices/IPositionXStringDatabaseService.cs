/*
 * Reads and writes one string per open trade and PositionCustomField, such as SpreadType.
 */
using TradeDiary.Database.Extensibility.Enums;

namespace TradeDiary.Framework.DbServices
{
    public interface IPositionXStringDatabaseService
    {
        string Get(long openTradeID, PositionCustomField field);

        void Set(long openTradeID, PositionCustomField field, string value);
    }
}
