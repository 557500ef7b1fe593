/*
 * Stores complex positions and their links to open trades. A complex position is created per
 * account and instrument; Create_X_OpenTradeIDCreate then adds a link row, links can be read from
 * either side, and DeleteByComplexPositionID returns a sequence of link rows.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.DbServices
{
    public interface IComplexPositionDatabaseService
    {
        IComplexPosition Create(string underlyingSymbol, bool closed, long accountID, long instrumentID);

        IEnumerable<IComplexPosition> GetByAccountID(long accountID);

        IComplexPosition Load(long id);

        IComplexPosition_X_OpenTradeID Create_X_OpenTradeIDCreate(long openTradeID, long complexPositionID);

        IEnumerable<IComplexPosition_X_OpenTradeID> LoadByOpenTradeID(long openTradeID);

        IEnumerable<IComplexPosition_X_OpenTradeID> LoadByComplexPositionID(long complexPositionID);

        IEnumerable<IComplexPosition_X_OpenTradeID> DeleteByComplexPositionID(long complexPositionID);
    }
}
