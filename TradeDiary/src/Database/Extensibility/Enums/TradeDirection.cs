/*
 * Trade side; Sell is 0, so an unset value reads as Sell.
 */
namespace TradeDiary.Database.Extensibility.Enums
{
    public enum TradeDirection
    {
        Sell = 0,
        Buy = 1
    }
}
