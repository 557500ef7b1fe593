/*
 * Named chart template stored as raw bytes; the name is read-only here.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface IChartTemplate : IEntityBase
    {
        byte[] Content { get; set; }      

        string Name { get; }
    }
}
