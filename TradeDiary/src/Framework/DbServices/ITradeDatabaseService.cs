/*
 * Declares the trade store contract. Trades are created one at a time through three overloads or
 * inserted in bulk from skeletons, then queried by account, instrument, tag, transaction ID or ID.
 * Trades are linked to positions through position-trade rows that carry a share amount. The first
 * and last trade date queries return nullable dates, which callers have to handle.
 */
namespace TradeDiary.Framework.DbServices
{
    using System;
    using System.Collections.Generic;
    using Autofac;
    using Database.Extensibility.Enums;
    using ModelExtension;
    using TradeDiary.Database.Extensibility.Services;
    using TradeDiary.Database.Extensibility.Skeletons;
    using TradeDiary.ObjectModel;

    public interface ITradeDatabaseService
    {
        void BulkInsert(IEnumerable<TradeSkeleton> trades);
        /// <summary>
        /// Links a trade to a position by their IDs with a share amount, the same three fields an
        /// IPTrade row carries.
        /// </summary>
        void AssignTradeToPosition(long positionID, long tradeID, decimal shares);

        TradeExt Create(decimal shares, decimal price, DateTime date, string transactionID, decimal commission, string exchange, InstrumentExt instrument, int flags, AccountExt account, decimal exchangeRate);
        /// <summary>
        /// Unlike the first overload, takes the account by ID and accepts an optional opening trade
        /// ID.
        /// </summary>
        TradeExt Create(decimal shares, decimal price, DateTime date, string transactionID, decimal commission, string exchange, InstrumentExt instrument, long accountID, int flags, decimal exchangeRate, long? openTradeID);
        /// <summary>
        /// The widest overload adds an open/close flag, notes and an optional settlement date, and
        /// puts instrument before commission, so positional arguments must be checked against this
        /// order.
        /// </summary>
        TradeExt Create(decimal shares, decimal price, DateTime date, string transactionID, InstrumentExt instrument, decimal commission, string exchange, long accountID, int flags, decimal exchangeRate, long? openTradeID, OpenCloseFlag openclose, string notes, DateTime? settlementDate);
        TradeExt Load(long id);

        IEnumerable<TradeExt> GetAll();
        IEnumerable<TradeExt> GetByAccountID(long accountID);
        IEnumerable<TradeExt> GetByInstrumentID(long instrumentID);
        IEnumerable<TradeExt> GetByLastAssignedID(long tradeID);
        IEnumerable<TradeExt> GetByTagID(long tagID);
        TradeExt GetByTransactionID(string transactionID);
        int GetCount();
        DateTime? GetFirstTradeDate();
        DateTime? GetLastTradeDate();

        TradeExt GetTradeByID(long id);
        
        void DeletePTradesForAPosition(long positionsID);

        IEnumerable<IPTrade> GetPTradesByPositionID(long positionID);
        IEnumerable<IPTrade> GetAllPTrades();

        void UpdatePTrade(IPTrade entity);
        void Update(TradeExt tradeExt);
        
        /// <summary>
        /// Deletes the given Trade Entity Extension 
        /// </summary>
        /// <param name="entity"></param>
        void Delete(TradeExt entity);
        void ReplaceInstrumentOfATrade(TradeExt trade, InstrumentExt instrument);
    }

}
