/*
 * Read-only view of an instrument used when loading historical prices: database and contract IDs,
 * ticker, currency, multiplier, type, option expiry and strike, underlying, exchange, and flags
 * for benchmark, watch list and history updates.
 */
using System;

namespace TradeDiary.Common
{
    public interface IHistoricalInstrument
    {
        long ID { get; }
        long? UnderlyingInstrumentID { get; }
        string Ticker { get; }
        string Description { get; }
        string Currency { get; }
        decimal Multiplier { get; }
        InstrumentType Type { get; }
        DateTime? ExpirationDate { get; }
        OptionType OptionType { get; }
        decimal Strike { get; }
        string UnderlyingSymbol { get; }
        string Exchange { get; }
        bool Benchmark { get; }
        bool WatchList { get; }
        bool UpdateHistory { get; }
        long? ConId { get; }
    }
}
