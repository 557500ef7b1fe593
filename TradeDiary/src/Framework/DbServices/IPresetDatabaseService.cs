/*
 * Stores named presets by PresetType; LoadByTypeAndName returns an array, so it can yield more
 * than one preset for a type and name.
 */
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.DbServices
{
    public interface IPresetDatabaseService
    {
        IPreset Create(string name, PresetType type, byte[] content);

        void Delete(IPreset preset);

        IPreset Load(long id);

        IPreset[] LoadByType(PresetType type);

        IPreset[] LoadByTypeAndName(PresetType type, string name);

        void Update(IPreset preset);
    }
}
