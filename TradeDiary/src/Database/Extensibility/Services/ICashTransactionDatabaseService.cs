/*
 * Storage contract for cash transactions, adding lookups, creation and bulk saving to the generic
 * Delete and Update. Reads return CashTransactionExt arrays filtered by account, date range,
 * position, split position or transaction ID; BulkSave takes skeleton objects, and temporary
 * entries are removed together through DeleteTemporaryAll.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Skeletons;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface ICashTransactionDatabaseService : IEntityDatabaseService<ICashTransaction>
    {
        CashTransactionExt[] GetAll();
      
        CashTransactionExt[] GetByAccountID(long accountID);

        CashTransactionExt[] GetByAccountIDOnDate(DateTime startDate, DateTime endDate, long accountID);

        CashTransactionExt[] GetByBindSplitPositionID(long bindSplitPositionID);
        
        CashTransactionExt[] GetByPositionID(long posID);
        
        CashTransactionExt LoadByTransactionID(string transactionID);
        
        void BulkSave(IEnumerable<CashTransactionSkeleton> cashTransactions);
        
        void DeleteTemporaryAll();
        
        /// <summary>
        /// bindOpenTradeID may be null for a transaction tied to no trade, and reportDate defaults
        /// to null.
        /// </summary>
        CashTransactionExt Create(DateTime date, decimal value, CashTransactionType type, long accountID, string description, string currency, long? bindOpenTradeID, bool temporary, decimal exchangeRate, string transactionID, DateTime? reportDate=null);
        
        string GetRealTransactionID(string transactionID);
    }
}
