/*
 * Stores per-account currency rates. Rates are read by account, by currency within an account, or
 * as the latest rate for a currency; CreateBulk writes skeleton rates for one account, and Ensure
 * takes the same arguments as Create.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Skeletons;

namespace TradeDiary.Framework.DbServices
{
    public interface ICurrencyRateDatabaseService
    {
        ICurrencyRate Create(DateTime date, string currency, long accountID, decimal value);

        void CreateBulk(long accountID, IEnumerable<CurrencyRateSkeleton> source);

        ICurrencyRate Ensure(DateTime date, string currency, long accountID, decimal value);

        ICurrencyRate[] GetAll();

        ICurrencyRate[] GetByAccountID(long accountID);

        ICurrencyRate[] GetByIsoCurrencySymbol(string isoCurrencySymbol, long accountID);

        ICurrencyRate GetLastRate(string isoCurrencySymbol, long accountID);

        void Update(ICurrencyRate rate);
        
        void Delete(ICurrencyRate rate);
    }
}
