/*
 * Finds which intraday bar sizes divide evenly into a given bar size, so that a larger bar can be
 * built from smaller ones, using a table of minutes per size.
 */
using System.Collections.Generic;

namespace TradeDiary.Common
{
    public static class BarSizeUtil
    {
        /// <summary>
        /// Converts a BarSize to the required bar times to be able to generate such BarSize
        /// </summary>
        public static IEnumerable<BarSize> GetConvertableBarSizes(BarSize barSize)
        {
            // Daily, Snapshot and RealTime have no table entry and throw KeyNotFoundException;
            // because this is an iterator, the throw happens when enumeration starts, not at the
            // call.
            int baseBarTimeSpan = _BarSizes[barSize];
            foreach (var size in _BarSizes)
            {
                if (barSize == size.Key)
                    continue;

                // Example: Hourly (60) yields all four smaller sizes, while FifteenMinutes (15)
                // yields only FiveMinutes and OneMinute, since 15 % 30 and 15 % 60 are not zero.
                if(baseBarTimeSpan % size.Value == 0)
                {
                    yield return size.Key;
                }
            }
        }
        /// <summary>
        /// Minutes per bar size; only these five sizes take part in the conversion.
        /// </summary>
        private static Dictionary<BarSize, int> _BarSizes = new Dictionary<BarSize, int>() {
            {BarSize.Hourly, 60 },
            {BarSize.ThirdtyMinutes, 30 },
            {BarSize.FifteenMinutes, 15 },
            {BarSize.FiveMinutes, 5 },
            {BarSize.OneMinute, 1 } };
    }
}
