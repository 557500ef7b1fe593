/*
 * Carries the fields of a trade before it has an ID of its own. Hidden, Temporary, IsAutoHidden,
 * TransferIn and TransferOut hold no state. Each reads its TradeFlag bit from Flags with Has, and
 * writes by replacing Flags with an Add or Remove of that bit, so all five share Flags.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Enums;
using static TradeDiary.Framework.Utils.EnumerationExtensions;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    public class TradeSkeleton
    {
        public decimal Shares { get; set; }

        public decimal Price { get; set; }

        public DateTime Date { get; set; }

        public IHistoricalInstrument Instrument { get; set; }

        public string TransactionID { get; set; }

        public long? OpenTradeID { get; set; }

        public long AccountID { get; set; }

        /// <summary>
        /// Backing value for the five boolean flag properties below, so assigning it directly
        /// changes what each of them returns.
        /// </summary>
        public TradeFlag Flags { get; set; }

        /// <summary>
        /// This has no initializer, so Tags stays null until a caller assigns a list.
        /// </summary>
        public List<string> Tags { get; set; }

        /// <summary>
        /// Defaults to 0 when not set, so any base-currency amount computed by multiplying with it
        /// would also come out as 0.
        /// </summary>
        public decimal ExchangeRateToBase { get; set; }

        public string Exchange { get; set; }

        public decimal Commission { get; set; }

        /// <summary>
        /// Set a trade not visible in trading history.
        /// </summary>
        public bool Hidden {
            get {
                return this.Flags.Has(TradeFlag.Hidden);
            }
            set {
                // True goes through Add and false through Remove. Both are applied to the current
                // Flags rather than to a fresh value.
                this.Flags = value ? this.Flags.Add(TradeFlag.Hidden) : this.Flags.Remove(TradeFlag.Hidden);
            }
        }

        /// <summary>
        /// Set a trade temporary.
        /// </summary>
        public bool Temporary {
            get {
                return this.Flags.Has(TradeFlag.Temporary);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.Temporary) : this.Flags.Remove(TradeFlag.Temporary);
            }
        }

        public OpenCloseFlag OpenClose { get; set; }

        public string Notes { get; set; }

        public bool IsAutoHidden {
            get {
                return this.Flags.Has(TradeFlag.AutoHidden);
            }
            set {
                this.Flags = value ? this.Flags.Add(TradeFlag.AutoHidden) : this.Flags.Remove(TradeFlag.AutoHidden);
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

        public DateTime? SettlementDate { get; set; }
    }
}
