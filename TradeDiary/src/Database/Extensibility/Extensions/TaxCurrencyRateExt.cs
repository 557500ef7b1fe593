/*
 * Holds one currency conversion rate for a date, with an ID fixed at construction.
 */
using System;

namespace TradeDiary.Database.Extensibility.Extensions
{
    public class TaxCurrencyRateExt
    {
        public TaxCurrencyRateExt(long id)
        {
            this.ID = id;
        }

        public long ID { get; private set; }

        public DateTime Date { get; set; }

        public string CurrencyFrom { get; set; }

        public string CurrencyTo { get; set; }

        public decimal Value { get; set; }

        /// <summary>
        /// Inverse rate rounded to five decimals, e.g. Value 3 gives 0.33333; a zero Value yields 0
        /// instead of dividing by zero.
        /// </summary>
        public decimal ReciprocalValue { get { return this.Value != 0 ? Math.Round((1 / this.Value), 5) : 0; } }
    }
}
