/*
 * Lists available tax currencies as a string-to-string map and updates rates through a working
 * context, either for one source currency with a map of string keys to date sets, or for one
 * currency pair over an array of dates.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Utils;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface ITaxCurrencyRateDownloadService
    {
        Dictionary<string, string> GetAvailableTaxCurrencies();
        void UpdateCurrencyRates(string currencyFrom, Dictionary<string, HashSet<DateTime>> updates, TaxCurrencyWorkingContext workingContext);
        void UpdateCurrencyRates(string fromCurrency, string toCurrency, DateTime[] dates, TaxCurrencyWorkingContext workingContext);
    }
}
