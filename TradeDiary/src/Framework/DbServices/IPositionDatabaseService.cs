/*
 * Storage contract for positions, returned as PositionExt. A position is created for an
 * instrument, account, start date, direction and opening trade; reads filter by instrument,
 * account, complex position, virtualized positions of an account, date, or underlying symbol
 * within a date range, or pick stock-and-option or futures positions for one account.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Framework.DbServices
{
    public interface IPositionDatabaseService
    {
        void Update(PositionExt positionExt);

        void Delete(PositionExt positionExt);

        PositionExt Create(long instrumentID, DateTime startDate, long accountID, PositionDirection longorShort, long openTradeID);

        PositionExt Load(long id);

        void DeleteByInstrument(InstrumentExt instrument);

        IEnumerable<PositionExt> GetAll();

        IEnumerable<PositionExt> GetByInstrumentID(long instrumentID);

        IEnumerable<PositionExt> GetByComplexPositionID(long complexPositionID);
        
        IEnumerable<PositionExt> GetAllVirtualizedPositionsForAnAccount(long accountID);

        IEnumerable<PositionExt> GetAllPositionsAfterADate(DateTime date);

        /// <summary>
        /// Takes both a start and an end date along with the underlying symbol.
        /// </summary>
        IEnumerable<PositionExt> GetAllPositionsAfterDateForAnUnderlyingSymbol(DateTime startDate, DateTime endDate, string underlyingSymbol);

        IEnumerable<PositionExt> GetAllStockAndOptionsPositions(long accountID);

        IEnumerable<PositionExt> GetByAccountID(long accountID);

        IEnumerable<PositionExt> GetFuturesAccountID(long accountID);

        void AssignOrder(PositionExt position, IOrder order);

        int GetCount();
    }
}
