/*
 * Equity value of one account on one date, read by date range via IEquityDatabaseService.
 */
using System;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IEquity : IEntityBase
    {
        long AccountID { get; set; }

        DateTime Date { get; set; }

        decimal Value { get; set; }
    }
}
