/*
 * Result of removing a hardware ID from a license: success or failure.
 */
namespace TradeDiary.Common.License
{
    public enum ManageLicenseRemoveCodes
    {
        Success = 0,
        Failed = 1,
    }
}
