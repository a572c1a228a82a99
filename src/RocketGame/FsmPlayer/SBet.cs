/*
 * Bet state: entering marks the player as waiting for play. Releasing the first button resets it,
 * plays a click sound and switches to BetCancel, while a Play or Lose game phase moves to the
 * matching state.
 */
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;

namespace RocketGame.FsmPlayer
{
    [State("Bet", false)]
    public class SBet : AStatePlayerBaseRocket
    {
        [Enter]
        public void Enter()
        {
            Status = EPilotPlayerStateType.WaitPlay;
        }
        
        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            Log.Debug($"Click {PlayerIndex}.{key}.{value}");
            // Acts only on release (value false), so holding the button does nothing.
            if ((key == ECustomInputCode.FirstButton) && !value)
            {
                PlayerDevice?.HardSetBtnValue(ECustomInputCode.FirstButton, false);
                Model.EventManager.Invoke("OnSoundManagerPlay", "btn_any");
                Parent.Change("BetCancel", false);
            }
        }

        protected override void SetLoseState()
        {
            Parent.Change("Lose", false);
        }

        protected override void SetPlayState()
        {
            Parent.Change("Play", false);
        }

        public SBet(int playerIndex) : base(playerIndex)
        {
        }
    }
}
