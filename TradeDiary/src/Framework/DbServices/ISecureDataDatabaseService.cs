/*
 * Stores named secure values per account: Create takes a plain value, Ensure and LoadByKey work by
 * name and account, and one Update overload writes raw content bytes by ID.
 */
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.DbServices
{
    public interface ISecureDataDatabaseService
    {
        ISecureData Create(string name, string value, long accountID);

        ISecureData Ensure(string name, long accountID);

        ISecureData LoadByKey(string name, long accountID);

        void Update(long id, string name, byte[] content, long accountID);

        ISecureData[] GetByAccountID(long accountID);

        void Delete(ISecureData data);

        void Update(ISecureData data);
    }
}
