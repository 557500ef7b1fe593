using System;

namespace TradeDiary.Common.Services
{
    /// <summary>
    /// Abtract class for getting currency exchange rate and complete tax currency lits.<br/>
    /// usage: <see cref="CurrencyRateDataAdapter"/>
    /// </summary>
    public interface ICurrencyRateDownloader
    {
        /// <summary>
        /// return an list all all supported tax currencys.
        /// </summary>
        object[][] GetAvailableTaxCurrencies();


        /// <summary>
        /// returns the complete exchange rates of the given dates.
        /// </summary>
        object[][] GetExchangeRateMultiple(DateTime[] dates, string from, string to);

        /// <summary>
        ///returns the complete exchagne rate of the given date.
        /// </summary>
        object[] GetExchangeRate(DateTime date, string from, string to);

        /// <summary>
        /// returns the complete exchange rates of the given range from the start date to end date.
        /// </summary>
        object[][] GetExchangeRateRange(DateTime fromDate, DateTime toDate, string from, string to);

        /// <summary>
        /// Initializes the usage.
        /// </summary>
        void Initialize();
    }
}
