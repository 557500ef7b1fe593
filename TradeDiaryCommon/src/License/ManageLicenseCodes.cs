/*
 * Result codes for a license lookup, with Unknown as the zero default.
 */
namespace TradeDiary.Common.License
{
    public enum ManageLicenseCodes
    {
        Unknown = 0,
        Valid = 1,
        NotRegistered = 2,
    }
}
