/*
 * Stores chart objects per instrument; when Create gets no bar size it uses default(BarSize).
 */
using System.Collections.Generic;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;

namespace TradeDiary.Framework.DbServices
{
    public interface IChartObjectDatabaseService : IEntityDatabaseService<IChartObject>
    {
        IChartObject Create(long instrumentID, byte[] content, BarSize barSize = default(BarSize));

        IEnumerable<IChartObject> LoadByInstrumentID(long instrumentID);
    }
}
