/*
 * Player payout figure. It flies to that player's seat anchor, lands with coins and sounds, and
 * stays pinned there. It then shrinks while sinking one unit and destroys itself. Its counter is
 * initialised with the amount at once and counts up 2.75 s later, after the 1.25 s flight has
 * ended. The icon is chosen per device, from the soccer sprite set when the football rocket skin
 * is selected.
 */
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Coin;
using ZalmeNo.Base;
using ZalmeNo.Configs;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Sound;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools.Anims.Transformer;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RocketGame.UI.Players;
using UnityEngine.Serialization;
using Model = ZalmeNo.Model.Model;
using Random = UnityEngine.Random;

namespace RocketGame.Drop {
    public class RocketDropPlayer : ARocketDrop {
        [SerializeField] private RocketTextAnimCounterMP tWin;
        [SerializeField] private Image playerIcon;
        [SerializeField] private PlayerColorSpriteCollection soccerSprites;
        [SerializeField] private PlayerColorSpriteCollection colors;
        [SerializeField] private Transform scaledObj;
        [SerializeField] private Transform bezierR;
        [SerializeField] private Transform bezierL;
        [SerializeField] private LandeDex animWinIdle;
        [SerializeField] private ParticleSystem _coinsEffect;

        [SerializeField] private int footballSkinIndex = 1;

        private long _value;
        
        public override float MoveTime => 1.25f;
        
        public void SetSkin(APlayerDevice device)
        {
            var rocketSkinIndex = ZalmeNo.Settings.Model.GetInt("RocketSkin", 0);
            // The soccer sprites are used only when the stored RocketSkin index equals
            // footballSkinIndex and a soccer collection is assigned; otherwise the colour
            // collection is used.
            if (rocketSkinIndex == footballSkinIndex && soccerSprites != null)
            {
                playerIcon.sprite = soccerSprites.GetSprite(device);
            }
            else
            {
                playerIcon.sprite = colors.GetSprite(device);
            }
        }

        public override void SetMove(Transform anchor) {
            // bezierL is used when the anchor lies to the right. bezierR is used otherwise,
            // including when the x values are equal.
            PlayMoveAnim(anchor, anchor.position.x > transform.position.x ? bezierL : bezierR);
        }

        public override void SetValue(long num, string currency = null) {
            // Initialises the counter with the amount and currency at the moment the figure is
            // spawned.
            tWin.SetTextAnim(0f, num, currency, 0f);
            
            CreateNewPath().Wait(2.75f).Action(() => {
                // The count-up duration is taken from RocketCfg.GetTimeCounterFromValue for this
                // amount.
                tWin.SetTextAnim(RocketCfg.GetTimeCounterFromValue(num), num);
            });
        }

        protected override void PlayMoveAnim(Transform anchor, Transform bezier)
        {
            base.PlayMoveAnim(anchor, bezier);
            // After the base flight, the figure lands: idle animation, landing and coin sounds,
            // and coin particles. It is then held on the anchor for 2.07 s so it follows a moving
            // seat. Over 0.8 s f runs from 1 to 0, shrinking the scale to zero while the offset
            // grows from 0 to 1 unit below the anchor. After a 2 s wait the object is destroyed.
            EasingPath.EasingLinear(EasingPath.EasingLinear(Path.Action(() => {
                animWinIdle.Play();
                Model.EventManager.Invoke("OnSoundManagerPlay", "spaceman_land");
                Model.EventManager.Invoke("OnSoundManagerPlay", "spaceman_coins");
                _coinsEffect.Play();
            }),2.07f, 0f, 1f, f =>   {
                transform.position = anchor.position;
            }), 0.8f,1f,0f, f =>   {
                scaledObj.localScale = new Vector3(f,f,f);
                transform.position = anchor.position - Vector3.up*Mathf.Lerp(1f, 0f, f);
            }).Wait(2f).Action(()=> {
                    Destroy(gameObject);
                });
        }
        
        /// <summary>
        /// Appends a bounce to Path: a cubic ease-out up by distance over time, a pause of 10% of
        /// time, then a circular ease-in back down to the anchor.
        /// </summary>
        private void BouncePath(Transform anchor, float time, float distance) {
            EasingPath.EasingCircEaseIn(EasingPath.EasingCubicEaseOut(Path, time, 0f, distance, f =>  {
                transform.position = anchor.position +Vector3.up * f;
            })
                .Wait(time * 0.1f), time, distance, 0f, f =>  {
            transform.position = anchor.position +Vector3.up * f;
            });
        }

    }
}
