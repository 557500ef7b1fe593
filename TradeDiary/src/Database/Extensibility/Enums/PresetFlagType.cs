/*
 * Bit flags held in IPreset.Flags; Predefined | Default gives 0x03.
 */
using System;

namespace TradeDiary.Database.Extensibility.Enums
{
    [Flags]
    public enum PresetFlagType
    {
        Predefined = 0x01,
        Default = 0x02,
    }
}
