/*
 * Enumerates instrument kinds with fixed numeric values; NA is zero, the value an unset field gets
 * by default.
 */
namespace TradeDiary.Common
{
    public enum InstrumentType
    {
        NA = 0,
        Stock = 1,
        Futures = 2,
        FuturesOption = 3,
        Option = 4,
        Forex = 5,
        Bond = 6,
        Warrant = 7,
        CFD = 8,
        Index = 9,
        Spread = 10,
        MutualFund = 11,
        CryptoCurrency = 12,
        Hedge = 13
    }
}
