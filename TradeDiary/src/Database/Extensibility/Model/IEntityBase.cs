/*
 * Common identity for entities; IEntityDatabaseService uses it as its type constraint.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface IEntityBase
    {
        long ID { get; }
    }
}
