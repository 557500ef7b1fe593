/*
 * Combinable instrument bit flags, each a distinct power of two; Benchmark | WatchList gives 0x03.
 */
using System;

namespace TradeDiary.Database.Extensibility.Enums
{
    [Flags]
    public enum InstrumentFlag
    {
        Benchmark = 0x01,
        WatchList = 0x02,
        DoNotUpdateHistory = 0x04,
        DoNotUpdateIntraday = 0x08,
        BondPricing = 0x10
    }
}
