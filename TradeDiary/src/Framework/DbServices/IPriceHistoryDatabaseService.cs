/*
 * Stores price bars per instrument. Bars are added one at a time for an instrument or in bulk from
 * IPriceHistory items, and read by instrument, bar size, date range, daily or intraday only, or as
 * the last price overall or as of a date. Whole histories can be copied between instruments or
 * deleted by instrument ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Framework.DbServices
{
    public interface IPriceHistoryDatabaseService
    {
        IDbPriceHistory Add(InstrumentExt instrument, DateTime date, BarSize barSize, decimal? open, decimal? close, decimal? min, decimal? max, decimal? volume);

        IDbPriceHistory[] GetByInstrumentID(long instrumentID);

        IDbPriceHistory[] GetByInstrumentIDAndBarSize(long instrumentID, BarSize barSize);

        IDbPriceHistory[] GetByInstrumentIDDailyBarsOnly(long instrumentID);

        IDbPriceHistory[] GetByInstrumentIDOnDateRange(long instrumentID, DateTime startDate, DateTime endDate);
        
        IDbPriceHistory[] GetByInstrumentIDOnDateRangeDailyOnly(long instrumentID, DateTime startDate, DateTime endDate);

        IDbPriceHistory[] GetByInstrumentIDOnDateRangeIntradayOnly(long instrumentID, DateTime startDate, DateTime endDate);

        IDbPriceHistory GetLastPrice(long instrumentID);

        IDbPriceHistory GetLastPrice(long instrumentID, DateTime date);

        void CreateBulk(IEnumerable<IPriceHistory> source);
        
        void CopyPriceHistoryBetweenInstruments(long from, long to);

        void CleanUpDailyBars(long instrumentId);

        void Update(IDbPriceHistory entity);

        /// <summary>
        /// Takes an instrument ID, not a bar entity, unlike Update.
        /// </summary>
        void Delete(long instrumentID);
    }
}
