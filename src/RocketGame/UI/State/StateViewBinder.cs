/*
 * Builds the localized phase text for each game status, filling in the remaining seconds as
 * "00:SS". It then hands the text to SetTextStatus, which subclasses override to display it.
 */
using ZalmeNo;
using ZalmeNo.Internal.Proto.QuadaNia;


namespace RocketGame.UI.State
{
    public class StateViewBinder : ARocketStateBehaviour
    {
        /// <summary>
        /// Whole seconds by integer division, so 7800 ms gives 7, shown as "00:07".
        /// </summary>
        protected long StatusTime => (StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000;

        protected override void SetPlayStatus()
        {
            SetTextStatus(
                "app.game.phase_play".TextLocalization(""),
                StateCurrent.GameState
            );
        }

        protected override void SetBetStatus()
        {
            // The countdown is filled in only below 1000 seconds; otherwise the argument is empty.
            SetTextStatus(
                StatusTime < 1000
                    ? "app.game.phase_bet".TextLocalization($"00:{StatusTime:D2}")
                    : "app.game.phase_bet".TextLocalization(""),
                StateCurrent.GameState
            );
        }

        protected override void SetLoseStatus()
        {
            SetTextStatus(
                "app.game.phase_win".TextLocalization($"00:{StatusTime:D2}"),
                StateCurrent.GameState
                );
        }

        protected virtual void SetTextStatus(string text, PEventGameState status)
        {
        }
    }
}
