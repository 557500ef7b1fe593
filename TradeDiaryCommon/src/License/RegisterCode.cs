/*
 * Outcomes of a registration call, numbered from 1, so a default zero value matches no member.
 */
namespace TradeDiary.Common.License
{
    public enum RegisterCode
    {
        Success = 1,
        AlreadyRegistered = 2,
        Third = 3,
        Expired = 4,
        NotValid = 5,
        TrailAlreadyRegistered = 6,
        Failed = 7,
        SuccessRenew = 8,
    }
}
