/*
 * Caches tax currency rates in memory, keyed by source currency and then target currency, with
 * each target's rates sorted by date. The first request for a source currency loads all its rates
 * through PreLoad. Later GetAll and BinarySearch calls read only the cache, which is reloaded only
 * by PreLoad with overwrite. ComparisonComparer lets Array.BinarySearch compare a cached rate
 * directly with a plain DateTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TradeDiary.Framework.Utils;
using TradeDiary.Framework.DbServices;
using TradeDiary.Database.Extensibility.Extensions;

namespace TradeDiary.Database.Extensibility.Utils
{
    public class TaxCurrencyWorkingContext
    {
        public class ComparisonComparer : IComparer
        {
            private int Compare(TaxCurrencyRateExt x, TaxCurrencyRateExt y)
            {
                return x.Date.CompareTo(y.Date);
            }

            /// <summary>
            /// Either argument may be a TaxCurrencyRateExt or a boxed DateTime; anything else, null
            /// included, throws on the cast.
            /// </summary>
            public int Compare(object x, object y)
            {
                var xRate = x as TaxCurrencyRateExt;
                DateTime xDate;
                if (xRate != null)
                {
                    xDate = xRate.Date;
                }
                else
                {
                    xDate = (DateTime)x;
                }

                var yRate = y as TaxCurrencyRateExt;
                DateTime yDate;
                if (yRate != null)
                {
                    yDate = yRate.Date;
                }
                else
                {
                    yDate = (DateTime)y;
                }

                return xDate.CompareTo(yDate);
            }
        }

        readonly ITaxCurrencyRateDatabaseService _TaxRateDatabaseService;

        readonly Dictionary<string, Dictionary<string, TaxCurrencyRateExt[]>> _Cache = new Dictionary<string, Dictionary<string, TaxCurrencyRateExt[]>>();

        public TaxCurrencyWorkingContext(ITaxCurrencyRateDatabaseService taxCurrencyRateDatabaseService)
        {
            this._TaxRateDatabaseService = taxCurrencyRateDatabaseService;
        }

        public void PreLoad(string currencyFrom, bool overwrite = false)
        {
            if (overwrite || !_Cache.ContainsKey(currencyFrom))
            {
                this._Cache[currencyFrom] = this._TaxRateDatabaseService
                                                    .GetByCurrencyFrom(currencyFrom)
                                                    .GroupBy(p => p.CurrencyTo)
                                                    .ToDictionary(x => x.Key, y => y.OrderBy(z => z.Date).ToArray());
            }
        }

        public TaxCurrencyRateExt[] GetAll(string currencyFrom, HashSet<DateTime> dates)
        {
            if (!_Cache.ContainsKey(currencyFrom))
            {
                PreLoad(currencyFrom);
            }

            // Returns rates for every target currency of the source whose Date exactly equals one
            // of the given dates, time of day included.
            return _Cache[currencyFrom].Values
                                .SelectMany(x => x)
                                .Where(y => dates.Contains(y.Date))
                                .ToArray();
        }

        public TaxCurrencyRateExt BinarySearch(string currencyFrom, string currencyTo, DateTime date)
        {
            TaxCurrencyRateExt[] query = null;
            if (!_Cache.ContainsKey(currencyFrom))
            {
                PreLoad(currencyFrom);
            }

            if (_Cache.ContainsKey(currencyFrom) && _Cache[currencyFrom].ContainsKey(currencyTo))
            {
                query = _Cache[currencyFrom][currencyTo];
                // Searches by date alone. A negative result is the bitwise complement of the index
                // of the first later rate.
                var i = Array.BinarySearch(query, date, new ComparisonComparer());
                if (i < 0)
                {
                    i = ~i;
                    // With no exact match, past the end takes the last rate; otherwise it takes
                    // the rate just before the insertion point, unless that point is 0, where the
                    // first, later rate is used. For example, with rates on the 1st, 5th and 9th,
                    // the 7th gives 2 and steps back to the 5th, and the 10th gives 3 and is
                    // clamped to the 9th.
                    if (i > query.Length - 1)
                    {
                        i = query.Length - 1;
                    }
                    else if (i != 0)
                    {
                        i--;
                    }
                }

                // For an empty array the steps above leave i at -1, so this check keeps the index
                // in range.
                if (query.Length == 0)
                    return null;
                else
                    return query[i];
            }

            return null;
        }
    }
}
