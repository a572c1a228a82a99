/*
 * Drives one player's tooltip panel: the status line, the bet formula on a win, the light image,
 * and stars flying to a target. It binds to the PlayerStatus and RiskGameActive fields and to a
 * ShowTooltip event for its index. While the risk game is active, the risk text takes priority and
 * status changes are ignored; when the risk game ends, the status is reapplied. Initialize sets
 * the index and target after a short delay, and Disable clears the index to 0. Timed effects share
 * the inherited Path, so a running animation suppresses the light scale pulse, and PlayAnimWin
 * appends its easing to whatever path already exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FruitSlots._SRC.Data;
using FruitSlots._SRC.Field;
using SolreTec;
using ZalmeNo;
using ZalmeNo.Games.Common.Tools;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace FruitSlots._SRC
{
    public class TooltipController : SolreTec.Common.Tools.Indexing.AIndexedBinder
    {
        [SerializeField] public RectTransform rectTransform = null!;
        [SerializeField] private float time;
        [SerializeField] private float starDelay;

        [SerializeField] private TMP_Text formulaText = null!;

        [SerializeField] private RectTransform startPoint = null!;

        [SerializeField] private AnimationCurve scaleCurve = null!;
        [SerializeField] private AnimationCurve scaleCurveLight = null!;
        [SerializeField] private Gradient gradient = null!;

        [SerializeField] private Image[] lights = Array.Empty<Image>();
        [SerializeField] private Color blackTextColor;
        [SerializeField] private Sprite[] lightsSprites = Array.Empty<Sprite>();
        [SerializeField] private Image lightImage = null!;
        [SerializeField] private ColorModule _blackForeground = null!;
        [SerializeField] private ColorModule _textColor = null!;

        [SerializeField] private ReelsLuckyStarPool _starPool = null!;

        private readonly Color _colorA = new(1, 1, 1, 1);
        private readonly Color _colorB = new(1, 1, 1, 0);

        /// <summary>
        /// Reads the model on every access rather than caching the value.
        /// </summary>
        private bool RiskGame => Model.GetBool(CommonUtils.Field(Index, "RiskGameActive"));

        private bool _isStarShoot;
        private int _currentIndex;
        private RectTransform? _targetTransform;

        private void Awake()
        {
            // Index 0 means no player is assigned, so the object starts hidden.
            gameObject.SetActive(Index != 0);
        }

        public void Initialize(int index, RectTransform target)
        {
            // A non-positive index hides the tooltip and returns. Otherwise the tooltip stays
            // active, and the index, target and light reset are applied 0.01 s later.
            gameObject.SetActive(index > 0);
            if (index <= 0)
                return;

            OnDelay(() =>
            {
                Index = index;
                _targetTransform = target;
                OffLights();
                gameObject.SetActive(true);
            }, 0.01f);
        }

        public void Disable()
        {
            // Setting the index to 0 marks the tooltip as unassigned, matching the check in Awake.
            Index = 0;
            gameObject.SetActive(false);
        }

        protected override void Bind()
        {
            base.Bind();

            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerStatus")),
                OnPlayerStatusChanged);
            Model.EventManager.AddAction(Constants.OnChanged(CommonUtils.Field(Index, "RiskGameActive")),
                OnRiskGameActive);

            Model.EventManager.AddAction<int, int, int, long>(CommonUtils.Event(Index, "ShowTooltip"), ShowTooltip);
            // Applies the current risk or status state right after binding; when no risk game is
            // active, this falls through to OnPlayerStatusChanged.
            OnRiskGameActive();
        }

        protected override void Unbind()
        {
            base.Unbind();

            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "PlayerStatus")),
                OnPlayerStatusChanged);
            Model.EventManager.RemoveAction(Constants.OnChanged(CommonUtils.Field(Index, "RiskGameActive")),
                OnRiskGameActive);
            Model.EventManager.RemoveAction<int, int, int, long>(CommonUtils.Event(Index, "ShowTooltip"), ShowTooltip);
        }

        private void OffLights()
        {
            for (var i = 0; i < lights.Length; i++)
            {
                lights[i].color = Color.clear;
            }

            lightImage.color = new Color(1, 1, 1, 0.1f);
            // Uses the fourth sprite at 10% opacity, so lightsSprites needs at least four entries.
            lightImage.sprite = lightsSprites[3];
        }

        private void IdleLightsAnim()
        {
            var v = Mathf.PingPong(Time.time, 0.5f) > 0.25f ? 1 : 0;
            for (var i = 0; i < lights.Length; i++)
            {
                lights[i].color = i % 2 == v
                    ? Color.white
                    : Color.clear;
            }
        }

        private IEnumerator SpinLightsAnim()
        {
            for (var j = 0; j < lights.Length * 2; j++)
            {
                for (var i = 0; i < lights.Length; i++)
                {
                    lights[i].color = i == _currentIndex
                        ? _colorA
                        : _colorB;
                }

                yield return new WaitForSeconds(0.05f);

                _currentIndex--;
                if (_currentIndex < 0)
                {
                    _currentIndex = lights.Length - 1;
                }
            }
        }

        private void PlayAnim(long winValue)
        {
            var str = formulaText.text;
            formulaText.text = str + " " + GameUtils.FormatValue(0);
            lightImage.color = new Color(1, 1, 1, 0.5f);

            Path = EasingPath.EasingLinear(CPath.Create().Action(() =>
            {
                Model.EventManager.Invoke("OnSoundManagerLoop", "balance_count");
            }), 1f, 0f, 1f, (t) =>
            {
                var value = Mathf.PingPong(Mathf.Clamp01(t / 1f) * 7f, 1f) > 0.5f;
                lightImage.sprite = value
                    ? lightsSprites[2]
                    : lightsSprites[3];

                var value2 = Mathf.Clamp01((t - 0.5f) / 0.5f);

                var currentValue = (long)Mathf.Lerp(0f, winValue, value2);
                formulaText.text = str + " " + GameUtils.FormatValue(currentValue);
            }).Action(() =>
            {
                Model.EventManager.Invoke("OnSoundManagerStop", "balance_count");
            });

            PlayAnimWin();
        }

        /// <summary>
        /// Appends a linear ease lasting time seconds to Path, creating the path if none exists.
        /// The callback swaps the light sprite, scales and recolours the text by curve and
        /// gradient, and fires a star burst once per run.
        /// </summary>
        private void PlayAnimWin()
        {
            lightImage.color = new Color(1, 1, 1, 0.5f);
            Path ??= CPath.Create();
            EasingPath.EasingLinear(Path, time, 0f, 1f, (t) =>
            {
                // t runs from 0 to 1, so t times 7 ping-pongs across 0.5 seven times and the
                // sprite swaps seven times over the animation.
                var value = Mathf.PingPong(Mathf.Clamp01(t / 1f) * 7f, 1f) > 0.5f;
                lightImage.sprite = value
                    ? lightsSprites[2]
                    : lightsSprites[3];

                // starDelay is compared with normalized t, not seconds; for example, 0.3 with a
                // time of 2 fires at 0.6 s. The flag limits the burst to three stars 0.15 s apart
                // per run, and the final action clears it.
                if (t > starDelay && !_isStarShoot)
                {
                    _isStarShoot = true;
                    Model.EventManager.Invoke("OnSoundManagerPlay", "balance_add");
                    for (var i = 0; i < 3; i++)
                    {
                        OnDelay(SpawnStar, 0.15f * i);
                    }
                }

                formulaText.transform.localScale = Vector3.one * scaleCurve.Evaluate(t);
                formulaText.color = gradient.Evaluate(t);
            }).Action(() => { _isStarShoot = false; });
        }

        private void SpawnStar()
        {
            var star = _starPool.GetItem();
            // Flies from startPoint to the target that Initialize supplied.
            star.Play(startPoint.position, _targetTransform!.position);
        }

        private void ScaleTextLight()
        {
            // Plays a 0.4 s pulse on the text scale only when the shared Path is idle, so a
            // running win animation is not interrupted.
            Path ??= CPath.Create();
            if (Path.IsPlaying)
                return;

            EasingPath.EasingLinear(Path, 0.4f, 0f, 1f, (t) =>
            {
                formulaText.transform.localScale = Vector3.one * scaleCurveLight.Evaluate(t);
            });
        }

        private void SetDark(bool faderBack, bool faderText)
        {
            // Both fades take 0.33 s: the back fader goes to 85% black or to clear, and the text
            // goes to blackTextColor or to white.
            _blackForeground.SetColor(0.33f, faderBack
                ? new Color(0, 0, 0, 0.85f)
                : Color.clear);

            _textColor.SetColor(0.33f, faderText
                ? blackTextColor
                : Color.white);
        }

        private void ShowTooltip(int betCount, int betCost, int multi, long win)
        {
            // A non-positive win shows the no-win text without any animation.
            if (win <= 0)
            {
                formulaText.text = ZalmeNo.Text.Text.Get("app.fruit_slot.no_win");
                return;
            }

            // A negative betCount selects the lucky text. Otherwise the formula is built; for
            // example, betCount 3, multi 2, cost 10 and win 60 give 3×2×10=60, with the two
            // amounts formatted.
            formulaText.text = betCount < 0
                ? ZalmeNo.Text.Text.Get("app.fruit_slot.lucky")
                : $"{betCount}×{multi}×{GameUtils.FormatValue(betCost)}={GameUtils.FormatValue(win)}";
            PlayAnimWin();
        }

        private void OnPlayerStatusChanged()
        {
            // Defaults to Ready when the field is missing.
            var status = Model.Get(CommonUtils.Field(Index, "PlayerStatus"), EFruitPlayerStatus.Ready);
            ChangeState(status);
        }

        private void OnRiskGameActive()
        {
            if (RiskGame)
            {
                OffLights();
                ScaleTextLight();
                SetDark(false, false);
                formulaText.text = ZalmeNo.Text.Text.Get("app.fruit_slot.risk_game");
                return;
            }

            OnPlayerStatusChanged();
        }

        private void ChangeState(EFruitPlayerStatus status)
        {
            // The risk game text takes priority; OnRiskGameActive reapplies the status when the
            // risk game ends.
            if (RiskGame)
                return;

            // Any status other than these three leaves the display as it is.
            switch (status)
            {
                case EFruitPlayerStatus.Play:
                    SetDark(false, false);
                    ScaleTextLight();
                    formulaText.text = ZalmeNo.Text.Text.Get("app.fruit_slot.playing");
                    break;
                // Ready darkens both the background and the text, while Play and Wait keep both
                // light.
                case EFruitPlayerStatus.Ready:
                    OffLights();
                    ScaleTextLight();
                    SetDark(true, true);
                    formulaText.text = ZalmeNo.Text.Text.Get("app.fruit_slot.wait_bet");
                    break;
                case EFruitPlayerStatus.Wait:
                    OffLights();
                    ScaleTextLight();
                    SetDark(false, false);
                    formulaText.text = ZalmeNo.Text.Text.Get("app.fruit_slot.wait_round");
                    break;
            }
        }
    }
}
