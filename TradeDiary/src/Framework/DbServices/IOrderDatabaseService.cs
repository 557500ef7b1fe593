/*
 * Stores orders on instruments. Create binds an order to an open trade through a nullable ID,
 * CreateBulk writes skeleton orders, and reads filter by account, instrument, position or split
 * position.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Skeletons;

namespace TradeDiary.Framework.DbServices
{
    public interface IOrderDatabaseService
    {
        IOrder Create(decimal price, DateTime date, DateTime? expirationDate, long? bindOpenTradeID, OrdrType type, long instrumentID, long accountID);

        void CreateBulk(IEnumerable<OrderSkeleton> source);

        IOrder[] GetAll();

        IOrder[] GetByAccountID(long accountID);

        IOrder[] GetByBindSplitPositionID(long bindSplitPositionID);

        IOrder[] GetByInstrumentID(long instrumentID);

        IOrder[] GetByPositionID(long positionID);

        void Update(IOrder entity);

        void Delete(IOrder entity);
    }
}
