/*
 * Plays the reward drop animation. Init sorts the payouts by player ID and builds one path that
 * flies the UFO in and visits each paid player's seat anchor in order. At each seat it dips to
 * release coins, a ray flash and a floating value label, then it finally flies out and
 * deactivates. A counter over the UFO counts the total down as payouts land. The path lambdas
 * share captured locals such as the remaining reward and the current lerp endpoints, so their
 * values are read when each step runs, not when the path is built. SecondOrderDynamics, updated
 * every LateUpdate, makes the visible UFO child trail and tilt behind the moving root.
 */
using System;
using System.Linq;
using SolreTec;
using TMPro;
using UnityEngine;
using ZalmeNo.Base;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using Coffee.UIExtensions;
using Random = UnityEngine.Random;

namespace RocketGame
{
    public class UFODrop : MonoBehaviourLight
    {
        #region Private Fields

        /// <summary>
        /// Root rect moved by the path; UFO is its first child, which the dynamics drive.
        /// </summary>
        private RectTransform mainTr;
        private RectTransform UFO;

        #endregion
        
        #region Options
        
        [Header("Second Order Dynamics")]
        private SecondOrderDynamics SOD;
        /// <summary>
        /// These are f, z and r of SecondOrderDynamics: a higher f makes the child catch up faster,
        /// and z below 1 lets it overshoot.
        /// </summary>
        public float SOD_FrequencyOfResponse = 1.25f;
        public float SOD_Damping = 0.5f;
        public float SOD_TimeBeforeReaction = 2.0f;
        
        [Space(5f)]
        public bool MoveToCenter = true;
        public Vector3 CenterPos;
        public float InCenterTime = 1.5f;
        [Header("Animation Options")]
        public Vector3 StartPos;
        [Space(5f)]
        public float InTime = 0.8f;
        public Vector3 StartDropPos;
        public float GivePlayersTime = 3.7f;
        public float OutTime = 0.5f;
        /// <summary>
        /// Shapes the UFO's motion along each seat-to-seat leg; its input t runs from 0 to 1.
        /// </summary>
        public AnimationCurve BetweenPlayerCurve;
        public float UFODipTime = 0.3f;
        
        [Space(5f)] 
        public float RayFlashTime = 0.2f;
        private Coroutine RayFlashCoroutine;

        [Space(5f)] 
        public float AnchorOffsetY = 0.8f;
        public float AnchorOffsetYDip = 0.4f;

        /// <summary>
        /// Ray Y scales for the hidden and full-glow states, used by FlashRay.
        /// </summary>
        [Space(5f)] public float RayHiddenY = 0.3f;
        public float RayGlowY = 1f;
        
        #endregion
        
        #region References

        [Header("References")]
        public TextMeshProUGUI ValueText;
        public Transform TextFlare;
        public UnityEngine.UI.Image RayImage;
        public UIParticle StarsPS;
        public UIParticle CoinsPS;

        public UFOVFXPool VFXPool;
        #endregion

        [Serializable]
        public struct UFOPlData
        {
            public uint PlayerID;
            public long Amount;

            public override string ToString()
            {
                return $"{nameof(PlayerID)}: {PlayerID}, {nameof(Amount)}: {Amount}";
            }
        }

        private void Awake()
        {
            mainTr = GetComponent<RectTransform>();
            UFO = mainTr.GetChild(0).GetComponent<RectTransform>();
        }

        public void Init(UFOPlData[] data)
        {
            // Ascending order makes the UFO visit seats by increasing ID and keeps the uint
            // difference PlayerID - lastMovedPlayer from wrapping. Array.Sort reorders the
            // caller's array in place.
            Array.Sort(data, (a, b) => a.PlayerID.CompareTo(b.PlayerID));
            Debug.LogError($"Init UFO {String.Join("\n", data)}");
            
            Path?.StopPath();
            
            transform.localScale = Vector3.zero;
            gameObject.SetActive(true);
            
            mainTr.anchoredPosition = StartPos;
            
            // Starting the dynamics at the root's current position keeps the child from jumping on
            // the first update.
            SOD = new SecondOrderDynamics(SOD_FrequencyOfResponse, SOD_Damping, SOD_TimeBeforeReaction, mainTr.position);
            SOD.target = UFO;

            // The coin particles leave the UFO hierarchy, so scaling the root to zero does not
            // shrink them. As first sibling under the parent they draw behind its other UI
            // children, and LateUpdate keeps them at the UFO's position.
            CoinsPS.transform.SetParent(transform.parent, true);
            CoinsPS.transform.SetAsFirstSibling();

            // rewardRemaining and lastGiven are captured by the lambdas below and updated at each
            // dip.
            long rewardRemaining = data.Sum(a => a.Amount);
            SetValueText(rewardRemaining);
            long lastGiven = 0;
            
            TextFlare.localPosition = new Vector3(-280,0,0);
            TextFlare.localScale = Vector3.one;
            Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_in");
            
            // The nested EasingPath calls read inside out. First the UFO grows from scale 0 and
            // moves from StartPos to CenterPos over InTime. The label then sweeps its flare and
            // pulses to double size over 60% of InCenterTime and shrinks back over 40%. Last, the
            // UFO moves to StartDropPos in 70% of InTime.
            if (MoveToCenter)
            {
                Path = EasingPath.EasingLinear(
                        EasingPath.EasingCubicEaseIn(
                            EasingPath.EasingCubicEaseOut(
                                EasingPath.EasingLinear(
                                    CPath.Create(), 
                                    InTime, 0,1, t =>
                                    {
                                        mainTr.localScale = new Vector3(t,t,t);
                                        StarsPS.scale = t;
                                        mainTr.anchoredPosition = Vector3.Lerp(StartPos, CenterPos, t);
                                    }
                                ).Action(() =>
                                {
                                    Model.EventManager.Invoke("OnSoundManagerLoop", "ufo_idle");
                                }), 
                                InCenterTime * .6f, 0, 1, t =>
                                {
                                    float scale = Mathf.Lerp(1, 2, t);
                                    TextFlare.localPosition = new Vector3(Mathf.Lerp(-280,280,t),0,0);
                                    ValueText.transform.localScale = new Vector3(scale, scale, scale);
                                }).Action(() =>
                                {
                                    Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_ready");
                                }),
                            InCenterTime * .4f, 0, 1, t =>
                            {
                                float scale = Mathf.Lerp(2, 1, t);
                                ValueText.transform.localScale = new Vector3(scale, scale, scale);
                            }),
                        
                        InTime * .7f, 0, 1, t =>
                        {
                            mainTr.anchoredPosition = Vector3.Lerp(CenterPos, StartDropPos, t);
                        });
            }
            else
            {
                // Without the center stop, the UFO grows and moves straight from StartPos to
                // StartDropPos.
                Path = EasingPath.EasingLinear(
                            CPath.Create(),
                            InTime, 0, 1, t =>
                            {
                                mainTr.localScale = new Vector3(t,t,t);
                                StarsPS.scale = t;
                                mainTr.anchoredPosition = Vector3.Lerp(StartPos, StartDropPos, t);
                            }).Action(() =>
                            {
                                Model.EventManager.Invoke("OnSoundManagerLoop", "ufo_idle");
                            } 
                        );
            }
            
            //Wait
            Path.Wait(0.65f);
            
            int totalPlayers = Model.GetInt("PlayersCount");
            // Each leg lasts div times the number of seats it crosses, so the full sweep to the
            // last seat takes GivePlayersTime however many players are paid. With 3.7 s and 5
            // players, div is 0.74, and paid IDs 2 and 4 give legs of 1.48, 1.48 and a final 0.74.
            float div = GivePlayersTime / totalPlayers;
            // Each dip goes down and back in two steps of divUfo, so all dips together take
            // UFODipTime: 0.3 s over two payouts is 0.075 s a step.
            float divUfo = UFODipTime * .5f / data.Length;
            // Seat IDs count from 1 here, since the first leg spans PlayerID - 0 seats.
            uint lastMovedPlayer = 0;
            Vector3 startLerpPos = StartDropPos, endLerpPos = StartDropPos;
            
            foreach (var pl in data)
            {
                var anchor = Model.Get<Transform>($"P{pl.PlayerID}Anchor") as RectTransform;

                EasingPath.EasingCubicEaseIn(
                        EasingPath.EasingCubicEaseOut(
                            EasingPath.EasingLinear(
                            Path.Action(() =>
                            {
                                // Endpoints are read from the anchor when the leg starts, so the
                                // seat's position at that moment is used.
                                startLerpPos = mainTr.position;
                                endLerpPos = new Vector3(
                                    anchor.position.x, 
                                    anchor.position.y + AnchorOffsetY, 
                                    anchor.position.z
                                );
                            }), 
                            div * (pl.PlayerID - lastMovedPlayer), 0, 1, t =>
                            {
                                float ufoLerp = BetweenPlayerCurve.Evaluate(t);
                                mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, ufoLerp);
                                
                                // This equals rewardRemaining - lastGiven * clamp(t + 0.75): the
                                // previous payout is 75% removed at t = 0 and fully removed by t =
                                // 0.25. With a total of 100 paid as 30 then 70, the first leg
                                // shows 100, the second drops to 70, and the final sweep or
                                // fly-out reaches 0.
                                long giveValue = (long) Math.Floor(rewardRemaining + (double)(rewardRemaining - lastGiven - rewardRemaining) * Mathf.Clamp01(t + 0.75f));
                                SetValueText(giveValue);
                            }).Action(() =>
                            {
                                startLerpPos = endLerpPos;
                                endLerpPos = new Vector3(
                                    anchor.position.x, 
                                    anchor.position.y + AnchorOffsetYDip, 
                                    anchor.position.z
                                );
                                
                                CoinsPS.Play();
                                
                                if(RayFlashCoroutine != null)
                                    StopCoroutine(RayFlashCoroutine);
                                // Stopping a running flash first keeps two coroutines from writing
                                // the ray material and scale at once.
                                RayFlashCoroutine = StartCoroutine(FlashRay(RayFlashTime));

                                // The pooled label is placed at the seat anchor itself, not at the
                                // raised UFO height.
                                var clone = VFXPool.GetItem();
                                clone.transform.position = anchor.position;
                                clone.Init(pl.PlayerID,"+" + GameUtils.GetFormattedValueString(pl.Amount)); 
                                
                                // The counter lags one payout: this subtracts the previous
                                // player's amount, and the current amount is taken off during the
                                // next leg or the final step.
                                rewardRemaining -= lastGiven;
                                lastGiven = pl.Amount;
                            }), 
                        divUfo, 0, 1, t =>
                        {
                            mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                        }).Action(() =>
                        {
                            startLerpPos = endLerpPos;
                            endLerpPos = new Vector3(
                                anchor.position.x, 
                                anchor.position.y + AnchorOffsetY, 
                                anchor.position.z
                            );
                        }), 
                    divUfo, 0, 1, t =>
                    {
                        mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                    });

                lastMovedPlayer = pl.PlayerID;
            }

            // When the last paid seat is not the last seat, the UFO still sweeps on to
            // P{PlayersCount}Anchor, so the full pass takes GivePlayersTime. This leg also removes
            // the final payout from the counter.
            if (lastMovedPlayer < totalPlayers)
            {
                RectTransform anchor = Model.Get<Transform>($"P{totalPlayers}Anchor") as RectTransform;
                EasingPath.EasingLinear(
                    Path.Action(() =>
                    {
                        startLerpPos = mainTr.position;
                        endLerpPos = new Vector3(
                            anchor.position.x, 
                            anchor.position.y + AnchorOffsetY, 
                            anchor.position.z
                        );
                    }), 
                    div * (totalPlayers - lastMovedPlayer), 0, 1, t =>
                    {
                        mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                                    
                        long giveValue = (long) Math.Floor(rewardRemaining + (double)(rewardRemaining - lastGiven - rewardRemaining) * Mathf.Clamp01(t + 0.55f));
                        SetValueText(giveValue);
                    }
                );
            }

            Vector3 lastPos = mainTr.anchoredPosition;
            //Fly-away
            EasingPath.EasingLinear(
                Path.Action(() =>
                {
                    Model.EventManager.Invoke("OnSoundManagerStop", "ufo_idle");
                    Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_out");
                     lastPos = mainTr.anchoredPosition;
                }),
                OutTime, 0, 1, t =>
                {
                    mainTr.anchoredPosition = Vector3.Lerp(lastPos,StartPos, t);
                    float iT = 1 - t;

                    StarsPS.scale = iT;
                    mainTr.localScale = new Vector3(iT, iT, iT);

                    // Only when the last paid seat was the final seat does the counter still hold
                    // the last payout, so it counts down here and reaches 0 at t = 0.5.
                    if (lastMovedPlayer >= totalPlayers)
                    {
                        long giveValue = (long) Math.Floor(rewardRemaining + (double)(0 - rewardRemaining) * Mathf.Clamp01(t + 0.5f));
                        SetValueText(giveValue);
                    }
                }).Wait(2f).Action(() =>
            {
                // After 2 s the coins return under the UFO, ready for the next Init.
                CoinsPS.transform.SetParent(UFO);
                gameObject.SetActive(false);
            });
        }

        private void SetValueText(long value)
        {
            // A zero or negative value shows an empty label, so the counter vanishes once
            // everything is paid.
            ValueText.text = value > 0 ? GameUtils.GetFormattedValueString(value) : "";
        }

        private System.Collections.IEnumerator FlashRay(float flashTime)
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_shot");
            
            float t = 0f;
            // Each half of the flash takes half of flashTime: a fast rise with ease-out 1-(1-t)^5,
            // then a fall with ease-in t^3.
            flashTime *= 0.5f;
            while (t < 1)
            {
                t += Time.deltaTime / flashTime;
                var easeT = 1-Mathf.Pow(1-t,5);
                
                RayImage.material.SetFloat("_Glow", Mathf.Lerp(0f, 35f, easeT));
                RayImage.transform.localScale = new Vector3(1,Mathf.Lerp(RayHiddenY,RayGlowY,easeT),1);
                
                yield return null;
            }
            
            t = 0f;
            while (t < 1)
            {
                t += Time.deltaTime / flashTime;
                var easeT = Mathf.Pow(t, 3);
                
                RayImage.material.SetFloat("_Glow", Mathf.Lerp(35, 0, easeT));
                RayImage.transform.localScale = new Vector3(1,Mathf.Lerp(RayGlowY,RayHiddenY,easeT),1);

                yield return null;
            }
        }

        private void LateUpdate()
        {
            // Coins are placed at the child's position from before this frame's dynamics step.
            CoinsPS.transform.position = UFO.position;
            // The root's position is the input signal, and the child's lagged position is the
            // output.
            SOD.Update(Time.deltaTime, mainTr.position);
        }
    }
    
    /// <summary>
    /// A second-order system y + k1 y' + k2 y'' = x + k3 x', integrated each frame so a target
    /// follows an input with springy lag.
    /// </summary>
    public class SecondOrderDynamics
    {
        public Transform target;
        private float _f, _z, _r;
        private Vector2 xp;
        private Vector2 y, yd;
        private float k1, k2, k3;

        public float F
        {
            get => _f;
            set
            {
                if (_f != value)
                {
                    _f = value;
                    ReCompConstants();
                }
            }
        }

        public float Z
        {
            get => _z;
            set
            {
                if(_z != value)
                {
                    _z = value;
                    ReCompConstants();
                }
            }
        }

        public float R
        {
            get => _r;
            set
            {
                if(_r != value)
                {
                    _r = value;
                    ReCompConstants();
                }
            }
        }

        void ReCompConstants()
        {
            // Coefficients come from frequency f, damping z and response r, and f must be nonzero
            // since it divides every term. Example: f 1.25, z 0.5 and r 2 give k1 ≈ 0.127, k2 ≈
            // 0.0162 and k3 ≈ 0.127.
            k1 = Z / (Mathf.PI * F);
            k2 = 1 / ((2 * Mathf.PI * F) * (2 * Mathf.PI * F));
            k3 = R * Z / (2 * Mathf.PI * F);
        }

        public SecondOrderDynamics(float f, float z, float r, Vector2 x0)
        {
            _f = f;
            _z = z;
            _r = r;
            ReCompConstants();
            xp = x0;
            y = x0;
            yd = Vector2.zero;
        }

        public void Update(float T, Vector2 x, Vector2? xd = null)
        {
            if (xd == null)
            {
                // Without a given input velocity, it is estimated from the change since the
                // previous call, so T must be positive.
                xd = (x - xp) / T;
                xp = x;
            }

            // Raising k2 to these floors keeps the step-by-step integration stable when the frame
            // time is large relative to the response.
            float k2_stable = Mathf.Max(k2, T * T / 2 + T * k1 / 2, T * k1);
            
            // Position advances with the previous velocity, and the acceleration then uses the new
            // position.
            y = y + T * yd;
            yd = yd + T * (x + k3 * xd.Value - y - k1 * yd) / k2_stable;
            if(target)
            {
                // Rotation about Z is the negated horizontal velocity in degrees: moving right at
                // 10 units per second gives -10 degrees.
                target.SetPositionAndRotation(y, Quaternion.Euler(0f, 0f, -Vector2.Dot(yd,Vector2.right)));
            }
        }
    }
}
