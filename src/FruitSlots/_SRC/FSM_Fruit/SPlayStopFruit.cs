/*
 * Reel-stop phase: on entry it sends the sectors of the State stored by PlayStart to the reels,
 * and it moves to Win when the field animation reports completion.
 */
using FruitSlots._SRC.Data;
using ZalmeNo.FSM;
using System.Linq;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("PlayStop", false)]
    public class SPlayStopFruit : ASGameBaseFruit
    {
        public override EFruitGameStatus GameStatus => EFruitGameStatus.PlayStop;
        
        [Enter]
        public void EnterThis()
        {
            Model.EventManager.Invoke("OnReelsStop", State.Sectors.ToArray());
        }
        
        [Bind]
        private void OnFieldAnimationComplete()
        {
           Parent.Change("Win");
        }
    }
}
