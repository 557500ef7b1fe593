/*
 * Account bit flags; each is a distinct power of two, so Master | Test gives 0x03.
 */
using System;

namespace TradeDiary.Database.Extensibility.Enums
{
    [Flags]
    public enum AccountFlag
    {
        Master = 0x01,
        Test = 0x02,
        Consolidate = 0x04,
        RolloverFutures = 0x08,
        AutoGenerateTotalEquity = 0x10,
        Virtual = 0x20,
        ExcludeImport = 0x40,
    }
}
