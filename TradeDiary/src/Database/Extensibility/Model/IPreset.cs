/*
 * Saved layout content for a PresetType, with a name; Default and Predefined appear both as
 * booleans and as bits in Flags.
 */
using System;
using TradeDiary.Database.Extensibility.Enums;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IPreset : IEntityBase
    {
        byte[] Content { get; set; }

        bool Default { get; set; }

        PresetFlagType Flags { get; set; }

        string Name { get; set; }

        bool Predefined { get; set; }

        PresetType Type { get; set; }
    }
}
