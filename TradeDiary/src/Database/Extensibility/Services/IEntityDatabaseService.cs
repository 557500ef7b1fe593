/*
 * Generic Delete and Update contracts; the first requires an IEntityBase type, the Ext variant has
 * no constraint.
 */
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface IEntityDatabaseService<TEntity> where TEntity : IEntityBase
    {
        void Delete(TEntity entity);

        void Update(TEntity entity);
    }

    public interface IEntityDatabaseServiceExt<TEntity>
    {
        void Delete(TEntity entity);

        void Update(TEntity entity);
    }
}
