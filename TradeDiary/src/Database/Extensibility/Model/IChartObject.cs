/*
 * Saved chart content for one instrument at one bar size; InstrumentID is read-only.
 */
using TradeDiary.Common;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IChartObject : IEntityBase
    {
        BarSize BarSize { get; set; }

        byte[] Content { get; set; }      

        long InstrumentID { get; }
    }
}
