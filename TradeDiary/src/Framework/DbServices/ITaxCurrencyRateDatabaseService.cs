/*
 * Declares storage for tax currency rates: rates are read by source currency, created in bulk from
 * skeleton rows, or all deleted at once.
 */
namespace TradeDiary.Framework.DbServices
{
    using System.Collections.Generic;
    using Autofac;
    using TradeDiary.Database.Extensibility.Extensions;
    using TradeDiary.Database.Extensibility.Services;
    using TradeDiary.Database.Extensibility.Skeletons;
    
    public interface ITaxCurrencyRateDatabaseService
    {
        TaxCurrencyRateExt[] GetByCurrencyFrom(string currencyFrom);
        
        void CreateBulk(IEnumerable<TaxCurrencySkeleton> source);
        void DeleteAll();
    }
}
