/*
 * Order kinds with explicit values 1 and 3; zero matches no member.
 */
namespace TradeDiary.Common
{
    public enum OrdrType
    {
        Stop = 1,
        Target = 3
    }
}
