/*
 * Carries an order's price, dates, type, instrument and account; ExpirationDate and
 * BindOpenTradeID may be null.
 */
using System;
using TradeDiary.Common;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    public class OrderSkeleton
    {
        public decimal Price { get; set; }

        public DateTime Date { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public long? BindOpenTradeID { get; set; }

        public OrdrType OrderType { get; set; }

        public long InstrumentID { get; set; }

        public long AccountID { get; set; }
    }
}
