/*
 * Named per-account record holding both an encrypted and a plain Value string, plus read-only raw
 * Content bytes.
 */
namespace TradeDiary.Database.Extensibility.Model
{
    public interface ISecureData : IEntityBase
    {
        long AccountID { get; }

        string EncryptedValue { get; set; }

        string Name { get; set; }

        string Value { get; set; }

        byte[] Content { get; }
    }
}
