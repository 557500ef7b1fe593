/*
 * Storage contract for instruments, returned as InstrumentExt. Besides create, load, update and
 * delete it offers lookups by natural key, by ticker, currency and asset category, by underlying
 * symbol and by derived instrument, plus lists of tickers, underlying symbols and currencies.
 * Ensure and EnsureUnderlying sit beside Create and Load.
 */
using System;
using TradeDiary.Common;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface IInstrumentDatabaseService
    {
        void Update(InstrumentExt instrumentExt);

        void Delete(InstrumentExt instrumentExt);

        void EnsureUnderlying(InstrumentExt instrument);

        string[] GetAllTickers();

        string[] GetAllUnderlyingSymbols();

        int GetCount();

        string[] GetCurrencies();

        /// <summary>
        /// Short Create form with no spread type; conId is optional.
        /// </summary>
        InstrumentExt Create(string ticker, string description, string underlyingSymbol, string isoCurrencySymbol, InstrumentType type, decimal multiplier, DateTime? expirationDate, OptionType optType, decimal strike, long? underlyingInstrumentID, int flags, string primaryExchange, decimal tickSize, long? conId = null);

        /// <summary>
        /// Full Create form adding a SpreadType, with an optional intraday price-history timestamp.
        /// </summary>
        InstrumentExt Create(string ticker, string description, string underlyingSymbol, string isoCurrencySymbol, InstrumentType type, decimal multiplier, DateTime? expirationDate, OptionType optType, decimal strike, long? underlyingInstrumentID, int flags, string primaryExchange, decimal tickSize, SpreadType spreadType, long? conId, DateTime? priceHistoryLastUpdatedIntraday = null);

        InstrumentExt Load(long id);

        /// <summary>
        /// Natural-key lookup using ticker, currency, type, option type, expiry, multiplier, strike
        /// and spread type together; strike is nullable here, unlike in Create.
        /// </summary>
        InstrumentExt LoadByKey(string ticker, string isoCurrencySymbol, InstrumentType type, OptionType optType, DateTime? expirationDate, decimal multiplier, decimal? strike, SpreadType spreadType);

        /// <summary>
        /// Ensure takes a name and exchange where Create takes a description, flags, tick size and
        /// primaryExchange; the overload below adds a SpreadType.
        /// </summary>
        InstrumentExt Ensure(string ticker, string name, string underlyingSymbol, string isoCurrencySymbol, InstrumentType type, decimal multiplier, DateTime? expirationDate, OptionType optType, decimal strike, long? underlyingIntrumentID, string exchange);

        InstrumentExt Ensure(string ticker, string name, string underlyingSymbol, string isoCurrencySymbol, InstrumentType type, decimal multiplier, DateTime? expirationDate, OptionType optType, decimal strike, long? underlyingIntrumentID, string exchange, SpreadType spreadType);

        InstrumentExt[] GetAll();
        
        InstrumentExt[] GetUnderlyingsForAnInstrument(string underlyingSymbol);
        
        InstrumentExt[] GetInstrumentByTickerCurrencyAssetCategory(string ticker, string currency, InstrumentType assetCategory);

        InstrumentExt[] GetDerivedInstruments(InstrumentExt instrument);
    }
}
