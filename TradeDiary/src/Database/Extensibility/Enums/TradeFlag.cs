/*
 * Combinable trade bit flags, each a distinct power of two from 0x01 to 0x100, so all nine
 * together give 0x1FF.
 */
using System;

namespace TradeDiary.Database.Extensibility.Enums
{
    [Flags]
    public enum TradeFlag
    {
        Hidden = 0x01,
        Temporary = 0x02,
        Open = 0x04,
        AutoHidden = 0x08,
        OptionsExercised = 0x10,
        ReinvestedDividend = 0x20,
        FakeSpecialTrade = 0x40,
        TransferIn = 0x80,
        TransferOut = 0x100
    }
}
