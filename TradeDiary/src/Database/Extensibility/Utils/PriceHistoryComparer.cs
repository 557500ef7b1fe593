/*
 * Decides when two price history records count as duplicates in hashed collections. They must
 * match on instrument, bar size and date. For daily bars only the calendar day of Date is
 * compared, so one instrument's daily records on the same day are equal whatever their times.
 * Other bar sizes compare the full timestamp.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Database.Extensibility.Utils
{
    /// <summary>
    /// Custom comparison to avoid duplicity price record errors.
    /// </summary>
    public class PriceHistoryComparer : IEqualityComparer<IDbPriceHistory>
    {
        public bool Equals(IDbPriceHistory x, IDbPriceHistory y)
        {
            // The branch follows x's bar size only. BarSize must also match, so a daily x never
            // equals a non-daily y.
            if (x.BarSize == Common.BarSize.Daily)
            {
                return x.Date.Date == y.Date.Date
                    && x.InstrumentID == y.InstrumentID
                    && x.BarSize == y.BarSize;
            }
            else
            {
                return x.Date == y.Date
                    && x.InstrumentID == y.InstrumentID
                    && x.BarSize == y.BarSize;
            }
        }

        public int GetHashCode(IDbPriceHistory obj)
        {
            if (obj.BarSize == Common.BarSize.Daily)
            {
                // Hashes the day rather than the full time, so records that Equals treats as equal
                // get the same hash.
                return obj.Date.Date.GetHashCode()
                    ^ obj.InstrumentID.GetHashCode()
                    ^ obj.BarSize.GetHashCode();
            }
            else
            {
                return obj.Date.GetHashCode()
                    ^ obj.InstrumentID.GetHashCode()
                    ^ obj.BarSize.GetHashCode();
            }
        }
    }
}
