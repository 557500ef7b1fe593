/*
 * Represents a stored trade whose ID is fixed at construction. Amount, AmountInBase and
 * CommissionInBase are recomputed on every read from Price, Shares, the instrument's Multiplier
 * and ExchangeRateToBase. TradeDirection comes from the sign of Shares. Eight boolean properties
 * are views onto single TradeFlag bits in Flags. Tags are fetched from the tag database service by
 * this trade's ID each time they are enumerated.
 */
using System;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ModelExtensionCollections;
using TradeDiary.Framework.Utils;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;
using System.Collections.Generic;

namespace TradeDiary.Framework.ModelExtension
{
    public class TradeExt
    {
        /// <summary>
        /// The Notes property does not check its value against this limit.
        /// </summary>
        public static readonly int MaxNoteSize = 3900;

        private readonly TradeTagCollectionExt _TradeTagCollectionExt;

        public TradeExt(long id, ITagDatabaseService tagDatabaseService)
        {
            this.ID = id;

            // The tag collection keeps a reference to this trade and reads ID only when
            // enumerated. ID is assigned just above and is not changed afterwards, so those reads
            // see a stable value.
            this._TradeTagCollectionExt = new TradeTagCollectionExt(this, tagDatabaseService);
        }

        public long ID { get; private set; }

        public long AccountID { get; set; }

        public decimal Amount {
            get {
                // Throws if Instrument is null. For example, Price 2.5, Shares -100 and Multiplier
                // 1 give -250, so sells yield a negative amount.
                return this.Price * this.Shares * this.Instrument.Multiplier;
            }
        }

        public decimal AmountInBase {
            get {
                // Keeps the sign of Amount; for example, -250 at rate 0.8 gives -200 in base
                // currency.
                return this.Amount * this.ExchangeRateToBase;
            }
        }

        public decimal Commission { get; set; }

        public decimal CommissionInBase {
            get {
                // Scales Commission by the same rate as the amount, with no instrument multiplier.
                return this.Commission * this.ExchangeRateToBase;
            }
        }

        public DateTime Date { get; set; }

        public string Exchange { get; set; }

        public decimal ExchangeRateToBase { get; set; }

        /// <summary>
        /// Backing value for the eight boolean flag properties, so assigning it changes all of them
        /// at once.
        /// </summary>
        public TradeFlag Flags { get; set; }

        public bool Hidden {
            get {
                return this.Flags.Has(TradeFlag.Hidden);
            }
            set {
                // The new Flags is built from the current one with Add or Remove and stored back,
                // so every flag setter depends on the value held before the set.
                this.Flags = value ? this.Flags.Add(TradeFlag.Hidden) : this.Flags.Remove(TradeFlag.Hidden);
            }
        }

        public bool Temporary {
            get {
                return this.Flags.Has(TradeFlag.Temporary);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.Temporary) : this.Flags.Remove(TradeFlag.Temporary);
            }
        }

        public bool IsOptionsExecised {
            get {
                return this.Flags.Has(TradeFlag.OptionsExercised);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.OptionsExercised) : this.Flags.Remove(TradeFlag.OptionsExercised);
            }
        }

        public bool ReinvestedDividend {
            get {
                return this.Flags.Has(TradeFlag.ReinvestedDividend);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.ReinvestedDividend) : this.Flags.Remove(TradeFlag.ReinvestedDividend);
            }
        }



        public InstrumentExt Instrument { get; set; }

        public bool IsAutoHidden {
            get {
                return this.Flags.Has(TradeFlag.AutoHidden);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.AutoHidden) : this.Flags.Remove(TradeFlag.AutoHidden);
            }
        }

        public bool IsFakeTrade {
            get {
                return this.Flags.Has(TradeFlag.FakeSpecialTrade);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.FakeSpecialTrade) : this.Flags.Remove(TradeFlag.FakeSpecialTrade);
            }
        }

        public bool TransferIn {
            get {
                return this.Flags.Has(TradeFlag.TransferIn);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.TransferIn) : this.Flags.Remove(TradeFlag.TransferIn);
            }
        }

        public bool TransferOut {
            get {
                return this.Flags.Has(TradeFlag.TransferOut);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.TransferOut) : this.Flags.Remove(TradeFlag.TransferOut);
            }
        }

        public string Notes { get; set; }

        public OpenCloseFlag OpenClose { get; set; }

        public long? OpenTradeID { get; set; }

        public decimal Price { get; set; }

        public DateTime? SettlementDate { get; set; }

        public decimal Shares { get; set; }

        public IEnumerable<TagExt> Tags {
            get {
                // Returns the collection itself rather than a snapshot, so each enumeration
                // queries the database again and no tags are held in memory.
                return this._TradeTagCollectionExt;
            }
        }

        public TradeDirection TradeDirection {
            get {
                // Zero shares count as Sell, since only a strictly positive count is Buy.
                return this.Shares > 0 ? TradeDirection.Buy : TradeDirection.Sell;
            }
        }

        public string TransactionID { get; set; }
    }
}
