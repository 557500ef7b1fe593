/*
 * Pairs a settable, nullable close price with its read-only date.
 */
using System;

namespace TradeDiary.Common
{
    public interface ILastPrice
    {
        /// <summary>
        /// The price
        /// </summary>
        decimal? Close { get; set; }
        DateTime Date { get; }
    }
}
