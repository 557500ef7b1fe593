/*
 * Stores, per account and instrument, the ID of the last assigned close trade, which may be null.
 * Records are loaded by that pair or by account, and deleted by account or by complex instrument.
 */
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Framework.ModelExtension;
using TradeDiary.ObjectModel;

namespace TradeDiary.Framework.DbServices
{
    public interface ILastAssignedCloseTradeDatabaseService : IEntityDatabaseService<ILastAssignedCloseTrade>
    {
        ILastAssignedCloseTrade Create(long accountId, long instrumentID, long? lastAssignedCloseTradeID);

        void DeleteByAccountID(long accountID);

        void DeleteByComplexInstrument(InstrumentExt instrument);

        ILastAssignedCloseTrade LoadByAccountAndInstrumentID(long accountID, long instrumentID);

        IEnumerable<ILastAssignedCloseTrade> LoadByAccountID(long accountID);
    }
}
