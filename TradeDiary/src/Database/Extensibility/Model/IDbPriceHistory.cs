/*
 * One stored price bar for an instrument at a bar size, adding database identity to IPriceHistory
 * and ILastPrice; Open, Max, Min, Close and Volume are nullable, so a bar may carry only some
 * values.
 */
using TradeDiary.Common;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IDbPriceHistory : IPriceHistory, ILastPrice, IEntityBase
    {
        long InstrumentID { get; set; }
        decimal? Open { get; set; }
        decimal? Max { get; set; }
        decimal? Min { get; set; }
        decimal? Close { get; set; }
        BarSize BarSize { get; set; }
        decimal? Volume { get; set; }
        bool LastElement { get; set; }
    }
}
