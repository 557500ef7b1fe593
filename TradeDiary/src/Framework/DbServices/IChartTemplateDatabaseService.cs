/*
 * Creates, loads and lists named chart templates; deletion and update come from
 * IEntityDatabaseService.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;

namespace TradeDiary.Framework.DbServices
{
    public interface IChartTemplateDatabaseService : IEntityDatabaseService<IChartTemplate>
    {
        IChartTemplate Create(string name, byte[] content);

        IChartTemplate Load(long id);

        IEnumerable<IChartTemplate> GetAll();
    }
}
