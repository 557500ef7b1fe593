/*
 * Identifies which grid or layout a preset belongs to, and IPresetDatabaseService filters presets
 * by it in LoadByType and LoadByTypeAndName. Values are explicit and start at 1, so
 * default(PresetType), which is 0, names no member.
 */
namespace TradeDiary.Database.Extensibility.Enums
{ 
    public enum PresetType
    {
        Trades = 1,
        Positions = 2,
        OpenPositions = 3,
        Instruments = 4,
        Benchmarks = 5,
        Watchlist = 6,
        CashTransactions = 7,
        Equity = 8,
        PositionsTrades = 9,
        PositionsOrders = 10,
        PositionsCashTransactions = 11,
        InstrumentPositions = 12,
        InstrumentTrades = 13,
        InstrumentPriceHistory = 14,
        OpenPositionsTrades = 15,
        OpenPositionsOrders = 16,
        OpenPositionsCashTransactions = 17,
        PivotGrid = 18,
        Portfolios = 19,
        GeneralLayout = 20,
    }
}
