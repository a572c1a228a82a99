/*
 * Base class for a flying payout figure. Once started, it schedules its own destruction after 5
 * seconds and fires the launch sound event. Subclasses supply the value display, the start of the
 * move and the flight time. Callers use SetValue and then SetMove, which leads into PlayMoveAnim.
 * That method moves the object along a quadratic Bezier curve from its current position, shifted
 * by offsetY, to the anchor, and stores the timeline in Path so subclasses can extend it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using RocketGame.UI.Elements.Coin.Drop;
using SolreTec;
using SolreTec.Common.CoreGame;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.GameComponents.Coin;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Configs;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using static ZalmeNo.Settings;
using ZalmeNo.Sound;
using ZalmeNo.Tools.Pools;
using ZalmeNo.Utils;
using Rocket.State;
using TMPro;
using UnityEngine.Video;
using SolreTec.Common.Audio;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.Transformer;
using ZalmeNo.Tools.Anims.VFX;
using Model = ZalmeNo.Model.Model;

namespace RocketGame.Drop {
    public abstract class ARocketDrop : MonoBehaviourLight {
        public float offsetY = -1f;
        public LandeDex rotateAnim;

        public abstract void SetValue(long num, string currency = null);
        public abstract void SetMove(Transform anchor);
        public abstract float MoveTime{ get; }
        private void Start()
        {
            // The object is destroyed 5 seconds after Start, whatever Path is still running at
            // that moment.
            OnDelay(DestroyMe, 5f);
            Model.EventManager.Invoke("OnSoundManagerPlay", "spaceman_launch");
        }

        public void DestroyMe() {
            Destroy(gameObject);
        }

        protected virtual void PlayMoveAnim(Transform anchor, Transform bezier) {
            Vector3 currentPos = transform.position + Vector3.up * offsetY;
            Vector3 anchorPos = anchor.position;
            var bezierPoint = bezier.position;
            // When the anchor is within 100 units horizontally, the control point's x is snapped
            // to the anchor's x, so the flight ends falling straight down onto it. For example,
            // with start x 0, anchor x 60 and control x -200, the control x becomes 60.
            if (Mathf.Abs(anchor.position.x - transform.position.x) < 100) {
                bezierPoint.x = anchor.position.x;
            }
            // Evaluating at f = 0 places the object at the curve's start before the timed path
            // begins.
            BezierMove(0f, bezierPoint, anchorPos, currentPos);
            // The path first resets the position to the start and plays rotateAnim, then drives f
            // linearly from 0 to 1 over MoveTime.
            Path = EasingPath.EasingLinear(CPath.Create().Action(() => {
                transform.position = currentPos;
                rotateAnim.Play();
            }), MoveTime, 0f, 1f, f => {
                BezierMove(f, bezierPoint, anchorPos, currentPos);
                    });
        }

        /// <summary>
        /// Quadratic Bezier: (1-f)²·start + 2(1-f)f·control + f²·target. f = 0 gives the start and
        /// f = 1 gives the target. At f = 0.5 the point is 0.25·start + 0.5·control + 0.25·target.
        /// </summary>
        protected virtual void BezierMove(float f, Vector3 bezierPoint, Vector3 targetPos, Vector3 currentPos) {
            var t = 1- f;
            transform.position = Mathf.Pow(t,2) * currentPos + 2*t*f*bezierPoint+Mathf.Pow(f,2)*(targetPos);

        }
    }
}
