/*
 * Declares the settings store contract: settings are created from a name and value, obtained from
 * a name alone via Ensure, looked up, updated or deleted.
 */
namespace TradeDiary.Framework.DbServices
{
    using Autofac;
    using TradeDiary.Database.Extensibility.Extensions;
    using TradeDiary.Database.Extensibility.Services;
    
    public interface ISettingDatabaseService
    {
        SettingExt Create(string name,string asciiValue);
        SettingExt Ensure(string name);
        SettingExt GetByName(string name);
        void Delete(SettingExt setting);
        void Update(SettingExt setting);
    }
}
