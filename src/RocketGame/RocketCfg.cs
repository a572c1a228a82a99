/*
 * Holds timing constants for the rocket game's man animations.
 */
namespace RocketGame
{
    public static class RocketCfg
    {
        #region Rocket
        public const float TimeManFly = 1.25f;
        public const float TimeManStay = 1.5f;

        public static float GetTimeCounterFromRate(float rate)
        {
            // Returns 1.25 * 0.4 = 0.5 seconds.
            return TimeManFly * 0.4f;
        }
        
        public static float GetTimeCounterFromValue(float rate)
        {
            return TimeManFly*0.4f;
        }
        #endregion
    }
}
