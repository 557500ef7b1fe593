using System;
using System.Reactive.Subjects;

namespace TradeDiary.Common.Interfaces
{
    /// <summary>
    /// Abstract the any class or plugin that can provide charting data,
    /// this is InteractionTrader, CIB, Yahoo and Iqfeed data provider
    /// </summary>
    public interface IStockChartDataProvider
    {
        /// <summary>
        /// Bar sizes this provider can deliver.
        /// </summary>
        BarSize[] SupportedBarSizes { get; }

        /// <summary>
        /// Push historical data to the charting control
        /// </summary>
        ISubject<IPriceHistory> HistoricalDataStream { get; }
        /// <summary>
        /// Push realtime data to the charting control
        /// </summary>
        ISubject<IQuoteUpdateElement> RealTimeDataStream { get; }

        /// <summary>
        /// Returns whether offline data was loaded for the instrument and bar size.
        /// </summary>
        bool LoadOfflineData(IHistoricalInstrument instrument, BarSize barSize);

        /// <summary>
        /// Requests older history beyond the already loaded bars.
        /// </summary>
        void BackfillMore(IHistoricalInstrument instrument, BarSize barSize);

        void LoadOnDemand(IHistoricalInstrument instrument, BarSize barSize);

        /// <summary>
        /// Raised when the quote download module changes.
        /// </summary>
        event EventHandler QuoteDownloadModuleChanged;

        /// <summary>
        /// This function offsets the datetime of a charting element added to this control.
        /// </summary>
        DateTime OffsetDateTime(DateTime date);
    }
}
