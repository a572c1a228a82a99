/*
 * Shows jackpot names and amounts on a fixed set of controllers, reading the "Jackpots" list from
 * the model at start and on each change event. The list is sorted by Order when any order is set.
 * It is then filtered to entries with no JpKey. The entries fill controllers by index, and any
 * controller left over is switched off.
 */
using System.Linq;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using UnityEngine;

namespace FruitSlots._SRC
{
    public class JackpotManager : MonoBehaviourExt
    {
        [SerializeField] private JackpotController[] jackpotControllers;

        [OnStart]
        void Binds()
        {
            Model.EventManager.AddAction("OnJackpotsChanged", UpdateJackpots);
            UpdateJackpots();
        }

        private void UpdateJackpots()
        {
            var jackpots = Model.Get<System.Collections.Generic.List<PEventJackpot>>("Jackpots", null);
            
            // No jackpots at all, either a missing list or an empty one, switches every controller
            // off.
            if(jackpots == null || jackpots.Count == 0)
            {
                Hide();
                return;
            }

            // When every Order is 0, the server's order is kept. Otherwise the list is sorted by
            // ascending Order, and ties keep their original order.
            if (jackpots.Any(j => j.Order != 0))
            {
                jackpots = jackpots.OrderBy(jp => jp.Order).ToList();
            }
            // Only entries whose JpKey is null or empty are shown.
            jackpots = jackpots.Where(j => string.IsNullOrEmpty(j.JpKey)).ToList();
            
            for (int i = 0; i < jackpotControllers.Length; i++)
            {
                // Controller i gets the i-th remaining jackpot. For example, 3 controllers and 2
                // jackpots fill controllers 0 and 1 and switch off controller 2.
                if (i <= jackpots.Count - 1)
                {
                    jackpotControllers[i].SetValue(jackpots[i].JackpotName, jackpots[i].Accumulate);
                }
                else
                {
                    jackpotControllers[i].SetActive(false);
                }
            }
        }

        private void Hide()
        {
            foreach (var controller in jackpotControllers)
            {
                controller.SetActive(false);
            }
        }

        [OnDestroy]
        void DestroyThis()
        {
            Model.EventManager.RemoveAction("OnJackpotsChanged", UpdateJackpots);
        }
    }
}
