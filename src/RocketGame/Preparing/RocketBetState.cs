/*
 * Plays the rocket's pre-launch animation during betting. Bet status shows the container with the
 * rocket at the bottom and starts the fire. It then schedules a fly-out that waits until
 * timeFlyOutStart seconds before play, raises the rocket over timeFlyOutDuration seconds, and
 * hides the container. Start, play and lose status all call Stop, which cancels the path, stops
 * the idle sound and hides the container. Subclasses change the motion through Run, SetPos and
 * SetStartState.
 */
using System;
using RocketGame.UI.State;
using ZalmeNo;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Preparing
{
    public class RocketBetState : ARocketStateBehaviour, IDisposable
    {
        [SerializeField] protected float timeFlyOutStart = 1f;
        [SerializeField] protected float timeFlyOutDuration = 1f;
        [SerializeField] protected ParticleSystem startFire;
        [SerializeField] protected RectTransform rocket;
        [SerializeField] protected GameObject container;
        [Space(5)]
        [SerializeField] protected GameObject _iSkinBuilderContainer;
        [SerializeField] protected GameObject _iSkinBuilderPrefabPrefab;
        
        protected BuildingSkin.ISkinBuilder _iSkinBuilder;
        protected Vector3 _localPositionStartFire = Vector3.zero;
        
        /// <summary>
        /// While _iSkinBuilder is unset, each read looks the builder up on the container object
        /// again.
        /// </summary>
        public BuildingSkin.ISkinBuilder SkinBuilder => _iSkinBuilder ?? _iSkinBuilderContainer.GetComponent<BuildingSkin.ISkinBuilder>();
        public GameObject SkinBuilderPrefab => _iSkinBuilderPrefabPrefab;

        [ZalmeNo.Base.OnStart]
        protected virtual void StartThis()
        {
            if (startFire != null)
            {
                // Saved so PlayStartFire can put the fire back after Run has moved it under this
                // object.
                _localPositionStartFire = startFire.transform.localPosition;
            }

            Stop();
        }

        protected override void SetBetStatus()
        {
            SetStartState();
            // Milliseconds left become seconds. Example: 5000 ms gives 5 s, so with
            // timeFlyOutStart 1 the rocket waits 4 s.
            float time = (StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000f;
            Run(time);
            var callOnSoundManagerLoop = "rocket_idle";
            Model.EventManager.Invoke("DoChangeScreenAnimation", time);
            Model.EventManager.Invoke("OnSoundManagerLoop", callOnSoundManagerLoop);
        }

        protected override void SetPlayStatus()
        {
            Stop();
        }

        protected override void SetLoseStatus()
        {
            Stop();
        }

        protected virtual void Run(float timeToPlay)
        {
            Path =  EasingPath.EasingCircEaseIn(CPath.Create()
                    .Wait(Mathf.Max(0, timeToPlay - timeFlyOutStart))
                    .Action(() =>
                    {
                        if (startFire != null)
                        {
                            // Keeping world position while detaching leaves the fire behind as the
                            // rocket rises.
                            startFire.transform.SetParent(transform, true);
                            startFire.Stop();
                        }
                    }), timeFlyOutDuration, 0, 1f, SetPos)
                .Action(() => { container.SetActive(false); });
        }

        protected virtual void SetStartState()
        {
            SetPos(0f);
            container.SetActive(true);
            PlayStartFire();
        }

        protected virtual void Stop()
        {
            Path = null;
            Model.EventManager.Invoke("OnSoundManagerStop", "rocket_idle");
            container.SetActive(false);
            if (startFire != null) startFire.Stop();
        }        
        protected virtual void SetPos(float value)
        {
            // Rocket stays centred horizontally; value moves its anchor from bottom (0) to top
            // (1).
            rocket.anchorMin = Vector2.right *.5f + Vector2.up * value;
            rocket.anchorMax = Vector2.right *.5f + Vector2.up * value;
        }

        protected virtual void PlayStartFire()
        {
            if (startFire == null) return;
            startFire.transform.localPosition = _localPositionStartFire;
            // Parenting to the rocket makes the fire follow it.
            startFire.transform.SetParent(rocket, true);
            startFire.Play();
        }

        public void Dispose()
        {
            Destroy(gameObject);
        }
    }
}
