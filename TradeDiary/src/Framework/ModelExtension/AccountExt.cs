/*
 * Represents one trading account: the constructor takes the numeric ID and the database services,
 * and keeps them for later reads. Stored fields such as names, modules and dates are plain
 * auto-properties filled in by whoever loads the account. Each related collection (trades, orders,
 * positions, cash transactions, equity) is fetched by passing ID to the matching service's
 * GetByAccountID, so nothing is held in memory between reads. A single Flags bit set backs seven
 * boolean properties through the Has, Add and Remove extension methods. Equality and hashing look
 * only at ID, which cannot change after construction, so an instance keeps the same hash while it
 * sits in a set or dictionary.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.Utils;

namespace TradeDiary.Framework.ModelExtension
{
    /// <summary>
    /// Account record keyed by ID; related trades, orders, positions, cash and equity are queried
    /// afresh from the data services on every read.
    /// </summary>
    public class AccountExt
    {
        /// <summary>
        /// Used only by Trades, which asks it for the trades of this account's ID on every read.
        /// </summary>
        private readonly ITradeDatabaseService                              _TradeDatabaseService;

        /// <summary>
        /// Used only by CashTransactions; like the other services it is stored without a null
        /// check, so a null here fails only when that property is read.
        /// </summary>
        private readonly ICashTransactionDatabaseService                    _CashTransactionDatabaseService;

        /// <summary>
        /// Backs Positions and nothing else.
        /// </summary>
        private readonly IPositionDatabaseService                           _PositionDatabaseService;

        /// <summary>
        /// Backs Orders and nothing else.
        /// </summary>
        private readonly IOrderDatabaseService                              _OrderDatabaseService;

        /// <summary>
        /// Backs EquityList and nothing else.
        /// </summary>
        private readonly IEquityDatabaseService                             _EquityDatabaseService;

        /// <summary>
        /// Holds the SecureDictionaryExt built in the constructor; the SecureDictionary property
        /// hands out this same instance on every read.
        /// </summary>
        private readonly ISecureDictionary                                  _SecureDictionary;

        /// <summary>
        /// The secure dictionary is bound to this account ID here and is not rebuilt if the ID
        /// changes.
        /// </summary>
        public                      AccountExt( long id
                                                , ITradeDatabaseService tradeDatabaseService
                                                , ICashTransactionDatabaseService cashTransactionDatabaseService
                                                , IPositionDatabaseService positionDatabaseService
                                                , IOrderDatabaseService orderDatabaseService
                                                , IEquityDatabaseService equityDatabaseService
                                                , ISecureDataDatabaseService secureDataDatabaseService
                                              )
        {
            // Every query property and the secure dictionary key their lookups on this value, so
            // it has to be the account's stored numeric key for the reads to find its rows.
            ID                              = id;

            // Services are stored as given, with no null checks, so a missing service shows up as
            // a NullReferenceException on the first read of the property that uses it, not here.
            _TradeDatabaseService           = tradeDatabaseService;

            // Assignment order does not matter here, because none of these fields is read inside
            // the constructor.
            _PositionDatabaseService        = positionDatabaseService;

            // Kept for CashTransactions, the only member that reads it.
            _CashTransactionDatabaseService = cashTransactionDatabaseService;

            // Kept for Orders, the only member that reads it.
            _OrderDatabaseService           = orderDatabaseService;

            // Kept for EquityList, the only member that reads it.
            _EquityDatabaseService          = equityDatabaseService;

            // Secure settings are scoped to this account, so every read and write goes to the
            // database under this ID.
            _SecureDictionary               = new SecureDictionaryExt(id, secureDataDatabaseService);
        }

        /// <summary>
        /// Identity for equality and hashing, and it is set only by the constructor.
        /// </summary>
        public long                                                         ID
                                                                            { get; private set; }


        /// <summary>
        /// A string identifier that is separate from the numeric ID; no query or equality check in
        /// this class uses it.
        /// </summary>
        public string                                                       AccountID           { get; set; }

        /// <summary>
        /// Stored as loaded; this class only holds the value and does not act on it.
        /// </summary>
        public ForexPositionSortingMethod                                   AssigningMethod     { get; set; }

        /// <summary>
        /// Plain stored string; no conversion or check is done on it here.
        /// </summary>
        public string                                                       BaseCurrency        { get; set; }

        /// <summary>
        /// Plain stored string with no logic attached.
        /// </summary>
        public string                                                       BrokerCompany       { get; set; }


        /// <summary>
        /// Each access runs a new query, so enumerate once and keep the result when it is used
        /// several times.
        /// </summary>
        public IEnumerable<CashTransactionExt>                              CashTransactions
                                                                            {
                                                                                // Passes the numeric ID, not the AccountID string,
                                                                                // to the service.
                                                                                get
                                                                                {
                                                                                    // Returns whatever sequence the service produces,
                                                                                    // with no filtering or sorting added here.
                                                                                    return _CashTransactionDatabaseService.GetByAccountID(ID);
                                                                                }
                                                                            }

        /// <summary>
        /// Set by whoever loads the account, like its other stored fields.
        /// </summary>
        public DateTime                                                     CreatedOn           { get; set; }

        /// <summary>
        /// Queried on each access, like the other related lists.
        /// </summary>
        public IEnumerable<IEquity>                                         EquityList
                                                                            {
                                                                                // Returns the interface type IEquity, unlike Trades
                                                                                // and Positions, which return the Ext classes.
                                                                                get
                                                                                {
                                                                                    // Uses the same numeric ID lookup as the other
                                                                                    // collection properties.
                                                                                    return _EquityDatabaseService.GetByAccountID(ID);
                                                                                }
                                                                            }

        /// <summary>
        /// Module name stored as a string; this class does not load or resolve it.
        /// </summary>
        public string                                                       HistoricalDataModule { get; set; }

        /// <summary>
        /// Plain stored string.
        /// </summary>
        public string                                                       HolderName          { get; set; }

        /// <summary>
        /// Module name stored as a string, like HistoricalDataModule, with no lookup done here.
        /// </summary>
        public string                                                       ImporterModule      { get; set; }

        /// <summary>
        /// Nullable, so callers have to handle a missing value before using the date.
        /// </summary>
        public DateTime?                                                    LastImportDate      { get; set; }

        /// <summary>
        /// Display name only; two accounts with the same Name but different IDs are still unequal.
        /// </summary>
        public string                                                       Name                { get; set; }

        /// <summary>
        /// Runs a fresh query on every access, like the other collection properties, so enumerate
        /// it once and keep the result if it is needed more than once.
        /// </summary>
        public IEnumerable<IOrder>                                          Orders
                                                                            {
                                                                                // No result is kept, so orders added to the database
                                                                                // after this object was built still appear on the
                                                                                // next read.
                                                                                get
                                                                                {
                                                                                    // Results are typed as IOrder, the interface, not an
                                                                                    // Ext class.
                                                                                    return _OrderDatabaseService.GetByAccountID(ID);
                                                                                }
                                                                            }

        /// <summary>
        /// Fetched through PositionDatabaseService by this account's ID on each read.
        /// </summary>
        public IEnumerable<PositionExt>                                     Positions
                                                                            {
                                                                                // Because there is no caching, two reads can return
                                                                                // different sets if positions change in between.
                                                                                get
                                                                                {
                                                                                    // Any ordering of the results comes from the
                                                                                    // service, not from this getter.
                                                                                    return _PositionDatabaseService.GetByAccountID(ID);
                                                                                }
                                                                            }

        /// <summary>
        /// Another module name stored as a plain string.
        /// </summary>
        public string                                                       RealTimeTradingModule   { get; set; }

        /// <summary>
        /// Read-only, with no setter, so the dictionary stays bound to the ID given to the
        /// constructor.
        /// </summary>
        public ISecureDictionary                                            SecureDictionary
                                                                            {
                                                                                // Returns the stored instance without a new query;
                                                                                // any database traffic happens inside the
                                                                                // dictionary's own methods.
                                                                                get
                                                                                {
                                                                                    // This is the same object on every call, so
                                                                                    // references held by callers stay valid.
                                                                                    return _SecureDictionary;
                                                                                }
                                                                            }

        /// <summary>
        /// Trades are queried by ID each time, in the same way as Orders and Positions.
        /// </summary>
        public IEnumerable<TradeExt>                                        Trades
                                                                            {
                                                                                // Nothing is cached, so each read costs a database
                                                                                // round trip.
                                                                                get
                                                                                {
                                                                                    // Returns TradeExt objects built by the service.
                                                                                    return _TradeDatabaseService.GetByAccountID(ID);
                                                                                }
                                                                            }

        /// <summary>
        /// Bit set behind the boolean flag properties below; writing it directly changes all of
        /// them at once.
        /// </summary>
        public AccountFlag                                               Flags
                                                                            { get; set; }

        /// <summary>
        /// Each boolean below reads or toggles one bit of Flags and leaves the other bits as they
        /// are.
        /// </summary>
        public bool                                                         Master
                                                                            {
                                                                                // Reports true when the Master bit is set, whatever
                                                                                // the other bits hold.
                                                                                get
                                                                                {
                                                                                    // Has tests only this one bit of the combined value.
                                                                                    return Flags.Has(AccountFlag.Master);
                                                                                }
                                                                                // Add or Remove returns a new value that is written
                                                                                // back to Flags; the other bits are carried over
                                                                                // from the value read.
                                                                                set
                                                                                {
                                                                                    // The property is rebuilt from the old value, so two
                                                                                    // concurrent setters can lose each other's bit.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.Master)
                                                                                            : Flags.Remove(AccountFlag.Master);
                                                                                }
                                                                            }

        /// <summary>
        /// Worked example: if Flags holds Master and Test, setting Test to false leaves Flags
        /// holding Master alone.
        /// </summary>
        public bool                                                         Test
                                                                            {
                                                                                // True only when the Test bit is present in Flags.
                                                                                get
                                                                                {
                                                                                    // Reads through to Flags on each call; no separate
                                                                                    // field holds this value.
                                                                                    return Flags.Has(AccountFlag.Test);
                                                                                }
                                                                                // Setting true when the bit is already set leaves
                                                                                // Flags unchanged, and the same goes for setting
                                                                                // false when it is already clear.
                                                                                set
                                                                                {
                                                                                    // The ternary picks Add or Remove, and the result
                                                                                    // replaces Flags as a whole.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.Test)
                                                                                            : Flags.Remove(AccountFlag.Test);
                                                                                }
                                                                            }

        /// <summary>
        /// Follows the same read and toggle pattern on the Consolidate bit.
        /// </summary>
        public bool                                                         Consolidate
                                                                            {
                                                                                // Evaluates Flags afresh on each read.
                                                                                get
                                                                                {
                                                                                    // Has reports only whether the Consolidate bit is
                                                                                    // set.
                                                                                    return Flags.Has(AccountFlag.Consolidate);
                                                                                }
                                                                                // Writing here also sets Flags, so any listener on
                                                                                // Flags sees the change.
                                                                                set
                                                                                {
                                                                                    // The other bits stay as they were in the Flags
                                                                                    // value that was read.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.Consolidate)
                                                                                            : Flags.Remove(AccountFlag.Consolidate);
                                                                                }
                                                                            }

        /// <summary>
        /// Toggles the RolloverFutures bit and leaves the rest of Flags as it was.
        /// </summary>
        public bool                                                         RolloverFutures
                                                                            {
                                                                                // Derived from Flags on every read, with no stored
                                                                                // copy.
                                                                                get
                                                                                {
                                                                                    // True only when the RolloverFutures bit is present.
                                                                                    return Flags.Has(AccountFlag.RolloverFutures);
                                                                                }
                                                                                // Assigning false to an account without the bit
                                                                                // leaves Flags as it was.
                                                                                set
                                                                                {
                                                                                    // The combined value is rebuilt and written back
                                                                                    // whole.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.RolloverFutures)
                                                                                            : Flags.Remove(AccountFlag.RolloverFutures);
                                                                                }
                                                                            }

        /// <summary>
        /// Toggles the AutoGenerateTotalEquity bit of Flags.
        /// </summary>
        public bool                                                         AutoGenerateTotalEquity
                                                                            {
                                                                                // Read through to Flags, so assigning Flags directly
                                                                                // changes this value as well.
                                                                                get
                                                                                {
                                                                                    // Has checks for this one bit only.
                                                                                    return Flags.Has(AccountFlag.AutoGenerateTotalEquity);
                                                                                }
                                                                                // The whole Flags value is replaced with the version
                                                                                // that has this bit added or removed.
                                                                                set
                                                                                {
                                                                                    // Bits other than AutoGenerateTotalEquity are kept
                                                                                    // from the value read.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.AutoGenerateTotalEquity)
                                                                                            : Flags.Remove(AccountFlag.AutoGenerateTotalEquity);
                                                                                }
                                                                            }

        /// <summary>
        /// Toggles the Virtual bit, following the same pattern as the other flag properties.
        /// </summary>
        public bool                                                         Virtual
                                                                            {
                                                                                // No stored copy; each read evaluates Flags.
                                                                                get
                                                                                {
                                                                                    // True when the Virtual bit is set.
                                                                                    return Flags.Has(AccountFlag.Virtual);
                                                                                }
                                                                                // Setting true twice in a row has the same effect as
                                                                                // setting it once.
                                                                                set
                                                                                {
                                                                                    // Add or Remove leaves the other flag bits
                                                                                    // untouched.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.Virtual)
                                                                                            : Flags.Remove(AccountFlag.Virtual);
                                                                                }
                                                                            }

        /// <summary>
        /// Toggles the ExcludeImport bit of Flags.
        /// </summary>
        public bool                                                         ExcludeImport
                                                                            {
                                                                                // Evaluated from Flags on each read.
                                                                                get
                                                                                {
                                                                                    // Has reports whether only this bit is present.
                                                                                    return Flags.Has(AccountFlag.ExcludeImport);
                                                                                }
                                                                                // Like the other setters, this writes a whole new
                                                                                // Flags value.
                                                                                set
                                                                                {
                                                                                    // The remaining bits are carried over from the
                                                                                    // current Flags.
                                                                                    Flags = value ?
                                                                                            Flags.Add(AccountFlag.ExcludeImport)
                                                                                            : Flags.Remove(AccountFlag.ExcludeImport);
                                                                                }
                                                                            }

        /// <summary>
        /// Hashes the whole long ID, so IDs above int.MaxValue hash too.
        /// </summary>
        public override int                                                 GetHashCode()
        {
            // Matches Equals, which also compares only ID, so equal accounts always hash alike;
            // because ID has a private setter, the hash cannot change while the object is used as
            // a key.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Two accounts are equal when their IDs match, whatever their other fields hold.
        /// </summary>
        public override bool                                                Equals(object obj)
        {
            // A null argument or an object of another type yields null here.
            AccountExt p = obj as AccountExt;

            // A null from the cast gives false; otherwise only the IDs are compared, so the same
            // object compared with itself is also equal without a separate reference check.
            return p == null ? false : p.ID == this.ID;
        }
    }
}
