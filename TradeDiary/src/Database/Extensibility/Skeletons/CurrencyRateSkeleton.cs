/*
 * Holds one currency's rate value for a date; the debugger shows all three fields on one line.
 */
using System;
using System.Diagnostics;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    [DebuggerDisplay("{Currency} {Date} {Value}")]
    public class CurrencyRateSkeleton
    {
        public string Currency { get; set; }

        public DateTime Date { get; set; }

        public decimal Value { get; set; }
    }
}
