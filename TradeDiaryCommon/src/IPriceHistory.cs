namespace TradeDiary.Common
{
    /// <summary>
    /// One price bar of an instrument, extending the last price with open, range and volume.
    /// </summary>
    public interface IPriceHistory : ILastPrice
    {
        /// <summary>
        /// The instrument ID
        /// </summary>
        long InstrumentID { get; }

        /// <summary>
        /// The opening price; null when not available.
        /// </summary>
        decimal? Open { get; set; }

        /// <summary>
        /// The maximum price
        /// </summary>
        decimal? Max { get; set; }

        /// <summary>
        /// The minimum price
        /// </summary>
        decimal? Min { get; set; }
        /// <summary>
        /// Bar time span
        /// </summary>
        BarSize BarSize { get; set; }
        /// <summary>
        /// True if this element is the last bar element.
        /// </summary>
        bool LastElement { get; set; }
        /// <summary>
        /// The volume
        /// </summary>
        decimal? Volume { get; set; }
        /// <summary>
        /// The source of this data
        /// </summary>
        DataSource Source { get; set; }
    }
}
