/*
 * Keys for per-position string fields read and written through IPositionXStringDatabaseService.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum PositionCustomField
    {
        SpreadType = 0
    }
}
