/*
 * The quality levels, ordered from Low to High.
 */
namespace RocketGame.Tools
{
    public enum EQualityType
    {
        Low,
        Medium,
        High,
    }
}
