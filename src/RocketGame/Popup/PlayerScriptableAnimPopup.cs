/*
 * Runs a jackpot popup for one player. Show opens it, raises the model flag P{n}JackpotShow and
 * plays the jackpot sound. After timeAnim it closes, lowers the flag and fades alpha out, and the
 * object is deactivated timeDisable seconds later.
 */
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims.VFX;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using UnityEngine;

namespace RocketGame.Popup
{
    public class PlayerScriptableAnimPopup : APlayerPopup
    {

        [SerializeField]
        private LandeDex openAnim;
        [SerializeField]
        private LandeDex closeAnim;
        [SerializeField]
        private CanvasGroup alphaEffect;
        [SerializeField]
        private float timeAnim;
        [SerializeField]
        private float timeDisable;

        public override void Show(string title, string value, int playerIndex)
        {
            base.Show(title, value, playerIndex);
            openAnim.Play();
            Model.Set($"P{playerIndex}JackpotShow", true); //Зміна проперті що ми показуємо джекпот
            alphaEffect.alpha = 1;
            Model.EventManager.Invoke("OnSoundManagerPlay", "jackpot");
            Path = CPath.Create()
                       .Wait(timeAnim)
                       .Action(() =>
                              {
                                  closeAnim.Play();
                                  Model.Set($"P{playerIndex}JackpotShow", false); //Зміна проперті що ми закриваємо джекпот

                                  // The fade runs on its own path while the main path waits
                                  // timeDisable, so it ends at 75% of that wait. With timeDisable
                                  // 2, the alpha reaches 0 after 1.5 s and the object turns off
                                  // 0.5 s later.
                                  EasingPath.EasingLinear(CreateNewPath(false), timeDisable * 0.75f, 1, 0, (f) =>
                                  {
                                      alphaEffect.alpha = f;
                                  });
                              })
                       .Wait(timeDisable)
                       .Action(() => { gameObject.SetActive(false); });
        }

    }
}
