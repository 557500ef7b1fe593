/*
 * Creates handled-transfer records by transfer ID, direction and account, and returns them all as
 * an array.
 */
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.DbServices
{
    public interface IHandledTranserDatabaseService
    {
        IHandledTransfer Create(string transferID, TransferDirection direction, long accountID);     

        IHandledTransfer[] GetAll();
    }
}
