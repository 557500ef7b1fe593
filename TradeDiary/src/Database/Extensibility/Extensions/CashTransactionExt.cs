/*
 * Holds one cash transaction record behind the ICashTransaction interface. The ID is fixed at
 * construction, and every other field can be set. ValueInBase is not stored: it is computed from
 * Value and ExchangeRate on each read.
 */
using System;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Database.Extensibility.Extensions
{
    public class CashTransactionExt : ICashTransaction
    {
        public CashTransactionExt(long id)
        {
            this.ID = id;
        }

        public long ID { get; private set; }

        public long AccountID { get; set; }

        public long? BindOpenTradeID { get; set; }

        public long? BindSplitPositionID { get; set; }

        public DateTime Date { get; set; }

        public string Description { get; set; }

        public decimal ExchangeRate { get; set; }

        public string ISOCurrencySymbol { get; set; }

        public bool Temporary { get; set; }

        public string TransactionID { get; set; }

        public CashTransactionType Type { get; set; }

        public decimal Value { get; set; }

        public decimal ValueInBase {
            get {
                // For example, Value 100 at ExchangeRate 1.25 gives 125, and a later change to
                // either input shows at once.
                return this.Value * this.ExchangeRate;
            }
        }

        public DateTime? ReportDate { get; set; }
    }
}
