/*
 * Startup state that moves straight to Ready from its one-shot CheckInit handler.
 */
using ZalmeNo.FSM;

namespace FruitSlots._SRC.FSM_PlayerFruit
{
    [State("Init")]
    public class SPInitFruit : AStatePlayerBaseFruit
    {
        public SPInitFruit(int playerIndex)
            : base(playerIndex) { }

        private bool _isInited;

        [One(0.1f)]
        void CheckInit()
        {
            Parent.Change("Ready");
        }
    }
}
