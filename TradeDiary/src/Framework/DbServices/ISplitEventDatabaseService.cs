/*
 * Declares storage operations for stock splits. It covers split events per instrument, split
 * positions per instrument and account starting on a date, and split-position trade rows that tie
 * a trade and a share amount to a split position. Reads return sequences filtered by instrument,
 * by instrument plus account, or by split position.
 */
namespace TradeDiary.Framework.DbServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autofac;
    using TradeDiary.Database.Extensibility.Services;
    using TradeDiary.Framework.ModelExtension;
    using TradeDiary.ObjectModel;

    public interface ISplitEventDatabaseService
    {
        void DeleteBySplitPositionID(long splitPositionID);
        
        IEnumerable<ISplitEvent> GetSplitEventsByInstrumentID(long instrumentID);
        IEnumerable<ISplitPosition> GetSplitPositionByInstrumentAndAccountID(long instrumentID, long accountID);
        IEnumerable<ISplitPTrade> GetByInstrumentAndAccountID(long instrumentID, long accountID);
        IEnumerable<ISplitPTrade> GetBySplitPositionID(long splitPositionID);

        /// <summary>
        /// Takes the position and trade as objects, whereas CreateSplitPTrade takes the same link
        /// as IDs; both carry a share amount.
        /// </summary>
        void AssignTradeToSplitPosition(ISplitPosition splitPosition, TradeExt trade, decimal shares);
        
        ISplitEvent CreateSplitEvent(long instrumentID, DateTime date, decimal from, decimal to);
        ISplitPosition CreateSplitPosition(long instrumentID, long accountID, DateTime startDate);
        ISplitPTrade CreateSplitPTrade(long splitPositionID, long tradeID, decimal shares);
        
        void Update(ISplitEvent entity);
        void Delete(ISplitEvent entity);
        void Update(ISplitPosition entity);

        decimal GetSplitPTradeCountByTradeID(long tradeID);
    }
}
