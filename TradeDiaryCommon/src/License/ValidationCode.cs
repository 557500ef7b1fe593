/*
 * Outcomes of a license validation, numbered from 1, so a default zero value matches none of them.
 */
namespace TradeDiary.Common.License
{
    public enum ValidationCode
    {
        Valid = 1,
        ExpiredAndInvalid = 2,
        NotRegistered = 3,
        Error = 4,
        Trial = 5,
        TrialExpired = 6,
        ExpiredAndValid = 7,
        NotConnected = 8,
        ProxyError = 9,
    }
}
