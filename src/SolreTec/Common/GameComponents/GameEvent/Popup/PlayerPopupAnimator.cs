/*
 * Popup driven by an Animator bool. Show fills the texts, raises the Show flag and plays a cash
 * sound for cash popups. After timeAnim seconds it plays the optional stop sound and lowers the
 * flag. After timeDisable more seconds it deactivates the object, which lets PlayerPopupController
 * start the next queued message.
 */
using SolreTec.Common.GameComponents.Stats;
using ZalmeNo;
using ZalmeNo.Model;
using UnityEngine;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    using System;

    public class PlayerPopupAnimator : APlayerPopup
    {
        private static readonly int s_Show = Animator.StringToHash("Show");

        [SerializeField]
        private Animator anim;

        [SerializeField]
        private float timeAnim;

        [SerializeField]
        private float timeDisable;
        
        [SerializeField]
        private string _soundOnStop;

        public override void Show(string title, string value, int playerIndex)
        {
            base.Show(title, value, playerIndex);

            anim.SetBool(s_Show, true);
            // Only CashIn and CashOut play a sound when the popup opens.
            switch (PopupType)
            {
                case EGameEventType.CashIn:
                    Model.EventManager.Invoke("OnSoundManagerPlay", "cash_in");
                    break;
                case EGameEventType.CashOut:
                    Model.EventManager.Invoke("OnSoundManagerPlay", "cash_out");
                    break;
            }

            Path = ZalmeNo.Path.CPath.Create()
                .Wait(timeAnim)
                .Action(() =>
                {
                    if (!string.IsNullOrEmpty(_soundOnStop))
                    {
                        Model.EventManager.Invoke("OnSoundManagerPlay", _soundOnStop);
                    }

                    anim.SetBool(s_Show, false);
                })
                .Wait(timeDisable)
                .Action(() => { gameObject.SetActive(false); });
        }
    }
}
