/*
 * Position direction with values 1 to 3; zero matches no member.
 */
namespace TradeDiary.Common
{
    public enum PositionDirection
    {
        Long = 1,
        Short = 2,
        Na = 3
    }
}
