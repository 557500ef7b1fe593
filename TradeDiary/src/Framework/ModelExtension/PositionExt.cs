/*
 * Represents one position in an account. Its dates, quantities, prices, profit, commission, risk
 * measures and flags are plain values set from outside. Orders, cash transactions, trades, the
 * document and the spread field are read from injected database services on each access.
 * Percentages, net profit, the R multiple and IsClosed are computed on read from the stored
 * numbers and the instrument's multiplier, so they follow any later change to those values. Tags
 * come from a PositionTagCollectionExt built once in the constructor around this position. The
 * document and spread field are keyed by OpenTradeID, the others by ID or SplitPositionID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ModelExtensionCollections;
using TradeDiary.Framework.Utils;
using TradeDiary.ObjectModel;

namespace TradeDiary.Framework.ModelExtension
{
    /// <summary>
    /// Debugger summary pairs the ID with the instrument's ticker; Instrument must be set for the
    /// ticker part to evaluate.
    /// </summary>
    [DebuggerDisplay("ID: {ID}, Instrument: {Instrument.Ticker}")]
    public class PositionExt
    {
        /// <summary>
        /// Only the identity and services are supplied. Numeric fields start at zero and nullable
        /// ones at null, including EndDate, so a new PositionExt reads as open until EndDate is
        /// set.
        /// </summary>
        public                          PositionExt(long id, IDocumentDatabaseService documentDatabaseService
                                                    , ITagDatabaseService tagDatabaseService
                                                    , ICashTransactionDatabaseService cashTransactionDatabaseService
                                                    , IOrderDatabaseService orderDatabaseService
                                                    , ITradeDatabaseService tradeDatabaseService
                                                    , IPositionXStringDatabaseService positionXStringDatabaseService
                                                    )
        {
            // ID is assigned before the tag collection is created, so the collection is handed a
            // position whose ID is already set.
            ID = id;

            _DocumentDatabaseService = documentDatabaseService;

            _CashTransactionDatabaseService = cashTransactionDatabaseService;

            _OrderDatabaseService = orderDatabaseService;

            _TradeDatabaseService = tradeDatabaseService;

            // The tag collection is the one service-backed member built here rather than passed
            // in. It receives this position and the tag service, which is not stored anywhere
            // else, and Tags and TagsAsArray both read from this single instance.
            _PositionTagCollectionExt = new PositionTagCollectionExt(this, tagDatabaseService);

            _PositionXStringDatabaseService = positionXStringDatabaseService;
        }

        public long                                                                 ID
                                                                                    { get; private set; }

        /// <summary>
        /// Account the position belongs to; AccountName holds a display name separately, and
        /// nothing here keeps the two in step.
        /// </summary>
        public long                                                                 AccountID { get; set; }

        /// <summary>
        /// Bit set for position switches; MAE_MFE_Finished reads and writes one bit of it through
        /// Add, Remove and HasFlag.
        /// </summary>
        public PositionFlag                                                         Flags
                                                                                    { get; set; }

        /// <summary>
        /// Not set by the constructor, yet the percentage properties multiply by
        /// Instrument.Multiplier and the debugger summary reads its ticker, so it must be assigned
        /// before those are used.
        /// </summary>
        public InstrumentExt                                                        Instrument {get; set;}

        /// <summary>
        /// Reference point for Duration, which subtracts it from EndDate or from the current time.
        /// </summary>
        public DateTime                                                             StartDate { get; set; }

        /// <summary>
        /// A null value marks the position as open; IsClosed and Duration both branch on it.
        /// </summary>
        public DateTime?                                                            EndDate { get; set; }

        public IEnumerable<IOrder>                                                  Orders
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Orders filed under this position's ID, queried
                                                                                            // through the order service on each read.
                                                                                            return _OrderDatabaseService.GetByPositionID(this.ID);
                                                                                        }
                                                                                    }

        public IEnumerable<CashTransactionExt>                                      CashTransactions
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // A split-linked position reads cash transactions
                                                                                            // bound to its SplitPositionID instead of those
                                                                                            // filed under its own ID; with SplitPositionID 42
                                                                                            // the query uses 42 and this position's ID is not
                                                                                            // consulted.
                                                                                            return this.SplitPositionID != null ?
                                                                                                _CashTransactionDatabaseService.GetByBindSplitPositionID(SplitPositionID.Value) :
                                                                                                _CashTransactionDatabaseService.GetByPositionID(this.ID);
                                                                                        }
                                                                                    }

        public bool                                                                 IsClosed
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Closed status comes only from EndDate having a
                                                                                            // value; no flag or share count is checked.
                                                                                            return EndDate.HasValue;
                                                                                        }
                                                                                    }

        public DateTime                                                             LastTradeDate { get; set; }

        public decimal                                                              AverageOpenPrice { get; set; }

        public decimal                                                              AverageClosePrice { get; set; }

        public decimal                                                              UnrealizedProfit { get { return 0; } }

        public decimal                                                              Shares { get; set; }

        /// <summary>
        /// ProfitPercentage and NetProfitPercentage divide by Shares minus ActualShares, so these
        /// two values together set the quantity base for both ratios.
        /// </summary>
        public decimal                                                              ActualShares { get; set; }

        public decimal                                                              Profit { get; set; }

        public decimal                                                              ProfitInBase { get; set; }

        public decimal                                                              ProfitPercentage
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Guards the quantity difference and the open price,
                                                                                            // the two factors of the denominator stored on this
                                                                                            // class; when either is zero the ratio is reported
                                                                                            // as 0 instead of being computed.
                                                                                            if (AverageOpenPrice == decimal.Zero ||
                                                                                                (Shares - ActualShares) == decimal.Zero)
                                                                                            {
                                                                                                return 0;
                                                                                            }

                                                                                            // The result is a fraction, not a percent: Profit
                                                                                            // 500 with Shares 100, ActualShares 0,
                                                                                            // AverageOpenPrice 50 and Multiplier 1 gives 500 /
                                                                                            // |100 × 50 × 1| = 0.1. Math.Abs keeps the base
                                                                                            // positive, so the sign of the result comes from
                                                                                            // Profit alone.
                                                                                            return Profit / Math.Abs((Shares - ActualShares) * AverageOpenPrice * Instrument.Multiplier);
                                                                                        }
                                                                                    }

        public decimal                                                              NetProfitPercentage
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Same guards as ProfitPercentage, so the two ratios
                                                                                            // return 0 under the same conditions.
                                                                                            if (AverageOpenPrice == decimal.Zero ||
                                                                                                (Shares - ActualShares) == decimal.Zero)
                                                                                            {
                                                                                                return 0;
                                                                                            }

                                                                                            // Same formula with NetProfit on top: with the
                                                                                            // numbers above plus Commission -10 and Offset 0,
                                                                                            // NetProfit is 490 and the ratio 490 / 5000 = 0.098.
                                                                                            return NetProfit / Math.Abs((Shares - ActualShares) * AverageOpenPrice * Instrument.Multiplier);
                                                                                        }
                                                                                    }

        /// <summary>
        /// NetProfit is profit plus commisssion plus OffsetAmount
        /// </summary>
        public decimal                                                              NetProfit
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Commission and Offset are added, not subtracted:
                                                                                            // Profit 100, Commission -5, Offset 2 gives 97, so a
                                                                                            // commission lowers the result only when it is
                                                                                            // stored as a negative value.
                                                                                            return Profit + Commission + Offset ;
                                                                                        }
                                                                                    }

        public decimal                                                              NetProfitInBase
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Same sum in base currency, built only from the
                                                                                            // InBase fields; NetProfit itself is not converted.
                                                                                            return ProfitInBase + CommissionInBase + OffsetInBase;
                                                                                        }
                                                                                    }

        /// <summary>
        /// Direction is stored as given; it is not derived from Shares here.
        /// </summary>
        public PositionDirection                                                    LongOrShort { get; set; }

        public decimal                                                              Commission { get; set; }

        public decimal                                                              CommissionInBase { get; set; }

        /// <summary>
        /// Name of Account beloning to this position
        /// </summary>
        public string                                                               AccountName { get; set; }

        /// <summary>
        /// Nullable; RMultiple returns null unless this has a nonzero value.
        /// </summary>
        public decimal?                                                             InitialRisk { get; set; }

        public decimal?                                                             InitialRiskPercent { get; set; }

        public decimal?                                                             CurrentRisk { get; set; }

        public decimal?                                                             CurrentRiskPercent { get; set; }

        /// <summary>
        /// MAE, MFE and their trade-currency variants are stored values with no calculation in this
        /// class; null leaves them unset.
        /// </summary>
        public decimal?                                                             MAE { get; set; }

        public decimal?                                                             MFE { get; set; }

        public decimal?                                                             MAETradeCcy { get; set; }

        public decimal?                                                             MFETradeCcy { get; set; }

        public bool                                                                 MAE_MFE_Finished
                                                                                    {
                                                                                        set
                                                                                        {
                                                                                            // Sets or clears only the MAE_MFE_Finished bit in
                                                                                            // Flags, leaving other position flags as they were.
                                                                                            Flags = value ?
                                                                                                Flags.Add(PositionFlag.MAE_MFE_Finished)
                                                                                                : Flags.Remove(PositionFlag.MAE_MFE_Finished);
                                                                                        }
                                                                                        get
                                                                                        {
                                                                                            // Uses Enum.HasFlag rather than the Has helper; both
                                                                                            // test whether Flags masked with the flag equals the
                                                                                            // flag, so they agree.
                                                                                            return Flags.HasFlag(PositionFlag.MAE_MFE_Finished);
                                                                                        }
                                                                                    }

        /// <summary>
        /// Extra amount folded into NetProfit; OffsetInBase plays the same part in NetProfitInBase.
        /// </summary>
        public decimal                                                              Offset { get; set; }

        public decimal                                                              OffsetInBase { get; set; }

        public decimal?                                                             Stop { set; get; }

        /// <summary>
        /// Used for Target and R calculation
        /// </summary>
        public decimal?                                                             Target { get; set; }

        /// <summary>
        /// Key for the document and the spread custom field, so those two follow the opening
        /// trade's ID rather than the position ID.
        /// </summary>
        public long                                                                 OpenTradeID { get; set; }

        public decimal?                                                             Points { get; set; }

        public decimal?                                                             RiskReward { get; set; }

        public Special                                                              SpecialType { get; set; }

        public IDocument                                                            Doc
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Loaded from the document service on each read
                                                                                            // using OpenTradeID; nothing is kept on this object.
                                                                                            return _DocumentDatabaseService.Load(OpenTradeID);
                                                                                        }
                                                                                    }

        public decimal?                                                             RMultiple
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Only closed positions with a known, nonzero
                                                                                            // initial risk get an R multiple; the zero check
                                                                                            // also avoids a DivideByZeroException.
                                                                                            if (IsClosed &&
                                                                                                null != InitialRisk &&
                                                                                                InitialRisk.Value != 0)
                                                                                            {
                                                                                                // Uses the base-currency net profit: NetProfitInBase
                                                                                                // 300 with InitialRisk 100 gives 3, and
                                                                                                // NetProfitInBase -50 gives -0.5.
                                                                                                return NetProfitInBase / InitialRisk.Value;
                                                                                            }

                                                                                            // Null covers open positions and missing or zero
                                                                                            // risk, so callers can tell a missing value from a
                                                                                            // real R of 0.
                                                                                            return null;
                                                                                        }
                                                                                    }

        public decimal?                                                             NetPLToEquity { get; set; }

        /// <summary>
        /// Long Term Split Position related to Short Term ID
        /// </summary>
        public long?                                                                SplitPositionID { get; set; }

        /// <summary>
        /// Check if this position is short term position linked to Long term position
        /// </summary>
        public bool                                                                 IsSplitPosition
        {       
                                                                                        get
                                                                                        {
                                                                                            // True whenever SplitPositionID is set, the same
                                                                                            // condition that switches CashTransactions to the
                                                                                            // split-bound query.
                                                                                            return SplitPositionID.HasValue;
                                                                                        }
        }

        public IEnumerable<TagExt>                                                  Tags
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Returns the collection object itself, not a copy,
                                                                                            // so readers see whatever that collection currently
                                                                                            // holds.
                                                                                            return _PositionTagCollectionExt;
                                                                                        }
                                                                                    }

        public string[]                                                             TagsAsArray
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Projects tag names into a new array on each read;
                                                                                            // changing the array does not change the tags.
                                                                                            return _PositionTagCollectionExt.Select(p => p.Name).ToArray();
                                                                                        }
                                                                                    }

        public IEnumerable<IPTrade>                                                 Trades
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Trades for this position from a position-specific
                                                                                            // query on the trade service, looked up by ID on
                                                                                            // each read.
                                                                                            return _TradeDatabaseService.GetPTradesByPositionID(this.ID);
                                                                                        }
                                                                                    }

        /// <summary>
        /// Open positions are measured against DateTime.Now, so the value grows between calls;
        /// closed ones give the fixed span from StartDate to EndDate.
        /// </summary>
        public TimeSpan Duration()
        {
            if (EndDate.HasValue)
            {
                // StartDate at 10:00 and EndDate at 15:30 on the same day give 5 hours 30 minutes.
                return EndDate.Value - StartDate;
            }

            return DateTime.Now - StartDate;
        }

        public  string                                                              SpreadField
                                                                                    {
                                                                                        get
                                                                                        {
                                                                                            // Read from a per-trade string store under the
                                                                                            // SpreadType field key, keyed by OpenTradeID; each
                                                                                            // read goes straight to the service with no local
                                                                                            // copy.
                                                                                            return _PositionXStringDatabaseService.Get(OpenTradeID, PositionCustomField.SpreadType);
                                                                                        }
                                                                                        set
                                                                                        {
                                                                                            // Writes through to the service at once on
                                                                                            // assignment; there is no separate save step for
                                                                                            // this field.
                                                                                            _PositionXStringDatabaseService.Set(OpenTradeID, PositionCustomField.SpreadType, value);
                                                                                        }
                                                                                    }

        #region SERVICES
        /// <summary>
        /// Set once in the constructor; the service-backed properties above call them directly and
        /// need them non-null.
        /// </summary>
        private readonly IDocumentDatabaseService                                   _DocumentDatabaseService;

        private readonly ICashTransactionDatabaseService                            _CashTransactionDatabaseService;

        private readonly PositionTagCollectionExt                                   _PositionTagCollectionExt;

        private readonly IOrderDatabaseService                                      _OrderDatabaseService;

        private readonly ITradeDatabaseService                                      _TradeDatabaseService;
        private readonly IPositionXStringDatabaseService _PositionXStringDatabaseService;
        #endregion
    }
}
