/*
 * Holds a conversion rate from one currency to another on a given date.
 */
using System;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    public class TaxCurrencySkeleton
    {
        public string CurrencyFrom { get; set; }

        public string CurrencyTo { get; set; }

        public decimal Rate { get; set; }

        public DateTime Date { get; set; }
    }
}
