/*
 * Represents one tradeable instrument as a mutable record with views onto the database. Orders,
 * trades, positions and price history are fetched from the injected services by this instrument's
 * ID on each read, rather than held on the object. Benchmark, WatchList and UpdateHistory are
 * stored as bits of one Flags value: each setter ORs in or masks out its own flag value through
 * the Has, Add and Remove enum helpers. Identity is the ID alone, because Equals, GetHashCode and
 * InstrumentExtComparer all compare and hash only that long. Two objects with the same ID
 * therefore act as the same key in dictionaries and sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.Utils;

namespace TradeDiary.Framework.ModelExtension
{
    /// <summary>
    /// The debugger summary shows the ticker followed by the Type value instead of the class name.
    /// </summary>
    [DebuggerDisplay("{Ticker} {Type}")]
    public class InstrumentExt : IHistoricalInstrument
    {
        /// <summary>
        /// Shared read-only constant; since it is static readonly rather than const, other
        /// assemblies read its value at run time instead of having it copied into them.
        /// </summary>
        public static readonly string                                   DummyTicker = "????";

        /// <summary>
        /// The services let the collection properties below query by ID on demand; being readonly,
        /// they are set once in the constructor and never replaced.
        /// </summary>
        private readonly IOrderDatabaseService                          _OrderDatabaseService;

        private readonly IPositionDatabaseService                       _PositionDatabaseService;

        private readonly ITradeDatabaseService                          _TradeDatabaseService;

        private readonly IPriceHistoryDatabaseService                   _PriceHistoryDatabaseService;

        /// <summary>
        /// Only the ID and the four services are supplied here. Every descriptive property starts
        /// at its type default (null strings, zero decimals, Flags zero) until a caller sets it, so
        /// a new instance reads Benchmark false, WatchList false and UpdateHistory true.
        /// </summary>
        public                          InstrumentExt( long id, IOrderDatabaseService orderDatabaseService
                                                        , IPositionDatabaseService positionDatabaseService
                                                        , ITradeDatabaseService tradeDatabaseService
                                                        , IPriceHistoryDatabaseService priceHistoryDatabaseService
                                                     )
        {
            // ID has a private setter, so this is where the identity is fixed; it overwrites the
            // property initializer of 0.
            ID = id;

            // Callers must pass non-null services, because each collection getter calls its
            // service directly with no null check.
            _OrderDatabaseService = orderDatabaseService;

            _PositionDatabaseService = positionDatabaseService;

            _TradeDatabaseService = tradeDatabaseService;

            _PriceHistoryDatabaseService = priceHistoryDatabaseService;
        }

        /// <summary>
        /// Unique ID of Instrument
        /// </summary>
        public long                                                     ID                      { get; private set; } = 0;

        /// <summary>
        /// Ticker of instrument
        /// </summary>
        public string                                                   Ticker                  { get; set; }

        /// <summary>
        /// Description or name of instrument
        /// </summary>
        public string                                                   Description             { get; set; }

        /// <summary>
        /// Underlying symbol - ticker of underlying instrument
        /// </summary>
        public string                                                   UnderlyingSymbol        { get; set; }

        /// <summary>
        /// Currency, of the instrument - used for calculations. One instrument can be traded in
        /// more accounts
        /// </summary>
        public string                                                   ISOCurrencySymbol       { get; set; }

        /// <summary>
        /// Alias to ISOCurrencySymbol
        /// </summary>
        public string                                                   Currency
                                                                        {
                                                                            // Read-only alias with no storage of its own:
                                                                            // changing ISOCurrencySymbol changes Currency too,
                                                                            // and Currency cannot be assigned directly.
                                                                            get
                                                                            {
                                                                                return ISOCurrencySymbol;
                                                                            }
                                                                        }

        /// <summary>
        /// Contract multiplier of Options / Future
        /// </summary>
        public decimal                                                  Multiplier              { get; set; }

        /// <summary>
        /// Expiration date of future / Option
        /// </summary>
        public DateTime?                                                ExpirationDate          { get; set; }

        /// <summary>
        /// Type of Option - Put / Call
        /// </summary>
        public OptionType                                               OptType                 { get; set; }

        /// <summary>
        /// Strike of Option
        /// </summary>
        public decimal                                                  Strike                  { get; set; }

        /// <summary>
        /// Tick size determines minimum price change
        /// </summary>
        public decimal                                                  TickSize                { get; set; }

        /// <summary>
        /// Type of spread - used for Forfex/CFD spread instruments
        /// </summary>
        public SpreadType                                               SpreadType_             { get; set; }

        /// <summary>
        /// ID of underlyinginstrument, if current is option - usually corresponding Stock
        /// </summary>
        public long?                                                    UnderlyingInstrumentID  { get; set; }

        /// <summary>
        /// Setting the last updated time of price history - to be population with daily 
        /// values
        /// </summary>
        public DateTime?                                                PriceHistoryLastUpdated { get; set; }

        /// <summary>
        /// Last updated time of intraday price history
        /// </summary>
        public DateTime?                                                PriceHistoryLastUpdatedIntraday { get; set; }

        /// <summary>
        /// Default exchange for this instrument
        /// </summary>
        public string                                                   PrimaryExchange         { get; set; }

        /// <summary>
        /// Alias to PrimaryExchange
        /// </summary>
        public string                                                   Exchange
                                                                        {
                                                                            // Same pattern as Currency: a read-only view of
                                                                            // PrimaryExchange that follows it on every change.
                                                                            get
                                                                            {
                                                                                return PrimaryExchange;
                                                                            }
                                                                        }

        /// <summary>
        /// Ticker definition for the downloader service
        /// </summary>
        public string                                                   DownloadSymbol          { get; set; }

        /// <summary>
        /// Unique contract identifier
        /// </summary>
        public long?                                                    ConId                   { get; set; }

        /// <summary>
        /// Type of Instrument - definition of available instruments is more in detail, only 
        /// generic enum of root instruments passed
        /// </summary>
        public InstrumentType                                           Type                    { get; set; }

        /// <summary>
        /// Bit set behind the boolean switches below; Benchmark, WatchList and UpdateHistory all
        /// read and write through it, so assigning Flags directly overrides all three at once.
        /// </summary>
        public InstrumentFlag                                           Flags
                                                                        { get; set; }

        /// <summary>
        /// Flag for this instrument, that it is used as benchmark
        /// </summary>
        public bool                                                     Benchmark
                                                                        {
                                                                            get
                                                                            {
                                                                                // Has masks Flags with the Benchmark value and
                                                                                // compares the result to that value, so other bits
                                                                                // set alongside it do not affect the answer.
                                                                                return Flags.Has(InstrumentFlag.Benchmark);
                                                                            }
                                                                            set
                                                                            {
                                                                                // Reassigns Flags with the Benchmark value ORed in
                                                                                // or masked out; setting true twice leaves Flags
                                                                                // unchanged the second time, because OR with a bit
                                                                                // already present is a no-op.
                                                                                Flags =
                                                                                value ?
                                                                                Flags.Add(InstrumentFlag.Benchmark) :
                                                                                Flags.Remove(InstrumentFlag.Benchmark);
                                                                            }
                                                                        }

        /// <summary>
        /// Flag if watchlist - those instruments are probably not used as invested ones
        /// </summary>
        public bool                                                     WatchList
                                                                        {
                                                                            get
                                                                            {
                                                                                // Same bit test as Benchmark, against the WatchList
                                                                                // value.
                                                                                return Flags.Has(InstrumentFlag.WatchList);
                                                                            }
                                                                            set
                                                                            {
                                                                                // Same set-or-clear pattern as Benchmark; other bits
                                                                                // of Flags keep their values.
                                                                                Flags =
                                                                                value ?
                                                                                Flags.Add(InstrumentFlag.WatchList) :
                                                                                Flags.Remove(InstrumentFlag.WatchList);
                                                                            }
                                                                        }

        /// <summary>
        /// Whether price history should be synced for this security
        /// </summary>
        public bool                                                     UpdateHistory
                                                                        {
                                                                            get
                                                                            {
                                                                                // Inverted flag: the stored bit means do not update,
                                                                                // so with Flags at its default of zero this reads
                                                                                // true and history syncing is on.
                                                                                return !Flags.Has(InstrumentFlag.DoNotUpdateHistory);
                                                                            }
                                                                            set
                                                                            {
                                                                                // Because of the inversion, true removes
                                                                                // DoNotUpdateHistory and false adds it; setting
                                                                                // false on Flags 0 leaves only that bit set, after
                                                                                // which the getter reads false.
                                                                                Flags =
                                                                                value ?
                                                                                Flags.Remove(InstrumentFlag.DoNotUpdateHistory) :
                                                                                Flags.Add(InstrumentFlag.DoNotUpdateHistory);
                                                                            }
                                                                        }

        public IEnumerable<IOrder>                                      Orders
                                                                        {
                                                                            get
                                                                            {
                                                                                // Each read issues a new query through the order
                                                                                // service for this ID; nothing is kept on this
                                                                                // object, so reading the property in a loop queries
                                                                                // again each time.
                                                                                return _OrderDatabaseService.GetByInstrumentID(ID);
                                                                            }
                                                                        }

        public IEnumerable<TradeExt>                                    Trades
                                                                        {
                                                                            get
                                                                            {
                                                                                // Returns TradeExt objects from the trade service
                                                                                // for this ID; like Orders, looked up anew on each
                                                                                // access.
                                                                                return _TradeDatabaseService.GetByInstrumentID(ID);
                                                                            }
                                                                        }

        public IEnumerable<PositionExt>                                 Positions
                                                                        {
                                                                            get
                                                                            {
                                                                                // Positions for this instrument, queried from the
                                                                                // position service by ID on each read.
                                                                                return _PositionDatabaseService.GetByInstrumentID(ID);
                                                                            }
                                                                        }

        public IEnumerable<IDbPriceHistory>                             PriceHistory
                                                                        {
                                                                            get
                                                                            {
                                                                                // Price history rows for this instrument, queried
                                                                                // from the price history service by ID on each read.
                                                                                return _PriceHistoryDatabaseService.GetByInstrumentID(ID);
                                                                            }
                                                                        }

        /// <summary>
        /// Second name for OptType under the property name OptionType; it has no setter, so writes
        /// still go through OptType.
        /// </summary>
        public OptionType                                               OptionType { get { return this.OptType; } }


        /// <summary>
        /// Hashes the full long, as InstrumentExtComparer does.
        /// </summary>
        public override int                                             GetHashCode()
        {
            // Basing both the hash and Equals on ID alone puts equal instruments in the same hash
            // bucket, which dictionaries and HashSet rely on.
            return ID.GetHashCode();
        }

        public override bool                                            Equals(object obj)
        {
            // The as cast yields null for a null argument or for any object that is not an
            // InstrumentExt, so comparing with another type returns false instead of throwing.
            InstrumentExt p = obj as InstrumentExt;

            // Only ID is compared: two instances with ID 7 but different tickers count as equal.
            return p == null ? false : p.ID == this.ID;
        }
    }

    /// <summary>
    /// Gives the same ID-based identity as InstrumentExt.Equals but also accepts null arguments,
    /// for collections and LINQ operators that take an IEqualityComparer.
    /// </summary>
    public class InstrumentExtComparer : IEqualityComparer<InstrumentExt>
    {
        public bool Equals(InstrumentExt x, InstrumentExt y)
        {
            // InstrumentExt declares no == operator, so this is a reference check; it also makes
            // two nulls equal.
            if (x == y)
            {
                return true;
            }

            // Reached only when the references differ, so one null argument here means the two are
            // not equal.
            if (x == null || y == null)
            {
                return false;
            }

            // Two distinct non-null instances match when their IDs match, regardless of any other
            // field.
            return x.ID == y.ID;
        }

        public int GetHashCode(InstrumentExt instrument)
        {
            // Null hashes to 0, in line with the rule above that null equals only null.
            if (instrument == null)
            {
                return 0;
            }

            // Same hash as InstrumentExt.GetHashCode, so this comparer and the instance methods
            // agree on every non-null instrument.
            return instrument.ID.GetHashCode();
        }
    }
}
