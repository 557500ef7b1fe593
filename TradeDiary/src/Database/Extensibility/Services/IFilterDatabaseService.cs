/*
 * Storage contract for named filters, with creation, lookup by name or ID, a name-existence check
 * and an Update overload taking the raw fields by ID.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface IFilterDatabaseService : IEntityDatabaseService<IFilter>
    {
        IFilter Create(string name, int type, byte[] value);

        IFilter Ensure(string name);

        IEnumerable<IFilter> GetAll();

        IFilter GetByName(string name);

        bool DoesNameExsist(string name);

        IFilter Load(long id);

        void Update(long id, string name, int type, byte[] value);
    }
}
