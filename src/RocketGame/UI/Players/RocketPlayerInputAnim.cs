/*
 * Plays one assigned animation each time Show is called; RocketPlayer calls it on every device
 * button event.
 */
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Players
{
    public class RocketPlayerInputAnim : MonoBehaviour
    {
        [SerializeField]
        private LandeDex anim;

        public void Show()
        {
            anim.Play();
        }
    }
}
