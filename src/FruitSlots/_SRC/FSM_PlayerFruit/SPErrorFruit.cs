/*
 * Shows the error text set by GoToError. It leaves after the one-shot GoBack timer or on any
 * button release, going to the state stored in NextErrorState, or to Ready if none is stored.
 */
using SolreTec.Common.Device;
using ZalmeNo.FSM;
using ZalmeNo.Model;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("Error")]
    public class SPErrorFruit : AStatePlayerBaseFruit
    {
        public SPErrorFruit(int playerIndex)
            : base(playerIndex) { }


        [Enter]
        void Enter()
        {
            // Clears the selection; Ready restores it from LastSelectSectorCache when that was set
            // before the error.
            SelectSector = 0;
            Model.Set(Field("ErrorVisible"), true);
        }

        [Exit]
        void Exit()
        {
            Model.Set(Field("ErrorVisible"), false);
        }

        [One(1.5f)]
        public void GoBack()
        {
            GoNextState();
        }

        [Bind]
        public void OnDeviceEvent(ECustomInputCode key, bool value)
        {
            if (!value)
                GoBack();
        }

        /// <summary>
        /// Clears the key before changing state so that a later error with no stored state goes to
        /// Ready; a null or empty value also gives Ready.
        /// </summary>
        private void GoNextState()
        {
            var nextState = Model.GetString("NextErrorState", null);
            Model.Set("NextErrorState", null);
            Parent.Change(
                string.IsNullOrEmpty(nextState)
                    ? "Ready"
                    : nextState
              );
        }
    }
}
