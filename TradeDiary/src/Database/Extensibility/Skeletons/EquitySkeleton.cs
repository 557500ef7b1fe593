/*
 * Holds one account's equity value on a given date, with no behaviour.
 */
using System;

namespace TradeDiary.Database.Extensibility.Skeletons
{
    public class EquitySkeleton
    {
        public DateTime Date { get; set; }

        public decimal Value { get; set; }

        public long AccountID { get; set; }
    }
}
