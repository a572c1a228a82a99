/*
 * Win state: it reports Win status, returns to Ready through the One(4) timed callback, and on
 * exit fires StopWinAnim, which Reels handles by resetting all sectors.
 */
using FruitSlots._SRC.Data;
using FruitSlots.LocalServer;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using UnityEngine;

namespace FruitSlots._SRC.FSM_Fruit
{
    [State("Win")]
    public class SWinFruit : ASGameBaseFruit
    {
        public override EFruitGameStatus GameStatus { get { return EFruitGameStatus.Win; } }

        [Enter]
        public void EnterThis()
        {
        }
        
        [One(4)]
        void PerformChange()
        {
            Parent.Change("Ready");
        }

        [Exit]
        public void ExitThis()
        {
            Model.EventManager.Invoke("StopWinAnim");
        }
    }
}
