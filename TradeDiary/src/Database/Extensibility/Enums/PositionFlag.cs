/*
 * Position bit flags, with a single defined bit, 0x01.
 */
using System;

namespace TradeDiary.Database.Extensibility.Enums
{
    [Flags]
    public enum PositionFlag
    {
        MAE_MFE_Finished = 0x01
    }
}
