/*
 * Order on an instrument for an account, with price, date and order type; it can be bound to an
 * open trade or split position through nullable IDs, and ExpirationDate is optional.
 */
using System;
using TradeDiary.Common;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface IOrder : IEntityBase
    {
        long AccountID { get; set; }

        long? BindOpenTradeID { get; set; }

        long? BindSplitPositionID { get; set; }

        DateTime Date { get; set; }

        DateTime? ExpirationDate { get; set; }

        long InstrumentID { get; set; }

        OrdrType OrderType { get; set; }

        decimal Price { get; set; }
    }
}
