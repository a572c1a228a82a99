/*
 * Shows the current bet cost as formatted, localized text. It fills the text once at start. It
 * refills it whenever the bet cost changes or the value-format setting changes. Both subscriptions
 * are removed on destroy.
 */
using SolreTec;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Text;
using TMPro;
using ZalmeNo.Tools;
using UnityEngine;

namespace FruitSlots._SRC
{
    public class BetTooltip : MonoBehaviourExt
    {
        [SerializeField]
        private TMP_Text betText;

        [OnStart]
        void PerformStart()
        {
            Model.EventManager.AddAction("OnBetCostChanged", UpdateBetCost);
            Settings.Model.EventManager.AddAction(Constants.OnChanged("ValueFormat"), UpdateBetCost);
            // Fills the text at once, because no change event may arrive before the first bet is
            // shown.
            UpdateBetCost();
        }

        private void UpdateBetCost()
        {
            int betCost = Model.GetInt("BetCost"); 
            // FormatValue turns the int bet into display text. The "app.fruit_slot.bet_count"
            // template then places that text into the label.
            betText.text = Text.Get("app.fruit_slot.bet_count", GameUtils.FormatValue(betCost));
        }

        [OnDestroy]
        void PerformDestroy()
        {
            Model.EventManager.RemoveAction("OnBetCostChanged", UpdateBetCost);
            // Removes exactly the two actions added in PerformStart, so no callbacks point at a
            // destroyed object.
            Settings.Model.EventManager.RemoveAction(Constants.OnChanged("ValueFormat"), UpdateBetCost);
        }
    }
}
