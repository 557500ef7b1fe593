/*
 * Carries the fields of a cash transaction, with no ID and no behaviour. Unlike
 * CashTransactionExt, ValueInBase here is stored exactly as set, not derived from Value and
 * ExchangeRate.
 */
using System;
using TradeDiary.Common;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    public class CashTransactionSkeleton
    {
        public DateTime Date { get; set; }

        public decimal Value { get; set; }

        public decimal ValueInBase { get; set; }

        public CashTransactionType Type { get; set; }

        public string Description { get; set; }

        public string ISOCurrencySymbol { get; set; }

        public long? BindOpenTradeID { get; set; }

        public bool Temporary { get; set; }

        public decimal ExchangeRate { get; set; }

        public string TransactionID { get; set; }

        public long AccountID { get; set; }

        public DateTime? ReportDate { get; set; }
    }
}
