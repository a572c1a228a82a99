/*
 * Drives the rocket's flight during a round. On play it resets the rocket, records the start time
 * and starts sounds. Animate then reads the SpeedX and SpeedY curves each frame to get a
 * normalised direction, which sets the trail's anchorMax, the rocket's heading, the fire
 * particles' speed and the shared BackgroundDirection value. Once Y reaches 1 it switches to the
 * PingPong curves with a fresh clock. On loss the rocket flies off along its up vector.
 */
using JetBrains.Annotations;
using RocketGame.UI;
using RocketGame.UI.State;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Event.Model;
using ZalmeNo.Internal.Proto.QuadaNia.Game.Point;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;

namespace RocketGame.Trajectory
{
    public class RocketTrajectory : ARocketStateBehaviour
    {
        [SerializeField] protected RectTransform m_FillTrajectory;
        [SerializeField] protected RectTransform m_Rocket;
        [SerializeField] protected RectTransform m_DropPoint;

        [SerializeField] protected AnimationCurve SpeedX;
        [SerializeField] protected AnimationCurve SpeedY;

        [SerializeField] protected AnimationCurve PingPongX;
        [SerializeField] protected AnimationCurve PingPongY;
        
        [SerializeField] protected ParticleSystem[] m_Fires;
        [SerializeField] protected ParticleSystem m_Friction;
        [SerializeField, Range(0, 1)] private float m_Ratio;
        
        [Header("Lose")]
        [SerializeField] private float _speedFlyOut = 6000;
        [SerializeField] private LandeDex _trajectoryLoseAnim;

        private ParticleSystem.ShapeModule _frictionShape;
        private ParticleSystem.MainModule _frictionMain;
        private ParticleSystem.MainModule[] _fireModules;

        private float _time;
        
        private bool _isPingPongStart = false;

        private Vector2 _normalizedDirection;
        private float _speed;
        private bool _isRun;
        private Vector3 _rocketStartPos;

        [OnAwake]
        private void Init()
        {
        }
        
        [OnStart]
        private void StartThis()
        {
            // Saved once; bet and play status both restore it.
            _rocketStartPos = m_Rocket.localPosition;
        }
        
        protected override void SetBetStatus()
        {
            Path = null;
            _trajectoryLoseAnim.ResetThis();
            RocketSetStartPos();
            _isRun = false;
            _isPingPongStart = false;
            // A zero direction is clamped to (0, 0.24), the trail's minimum.
            SetNormalizedDirection(Vector2.zero);
        }

        protected override void SetPlayStatus()
        {
            Path = null;
            _trajectoryLoseAnim.ResetThis();
            RocketSetStartPos();
            _time = Time.time;
            _isRun = true;
            _normalizedDirection = Vector2.zero;
            _speed = 0;
            Model.EventManager.Invoke("OnSoundManagerPlay", "rocket_start");
            Model.EventManager.Invoke("OnSoundManagerLoop", "rocket_active");
        }

        protected override void SetLoseStatus()
        {
            RocketFlyOut();
            _trajectoryLoseAnim.Play();
            _isRun = false;
            _isPingPongStart = false;
        }

        [OnUpdate]
        private void Animate()
        {
            if (!_isRun) return;
            
            // The drop point follows the rocket, so it stays where the rocket was when the run
            // ended.
            m_DropPoint.position = m_Rocket.position;
            
            if (!_isPingPongStart)
            {
                _normalizedDirection.x = SpeedX.Evaluate(Time.time - _time);
                _normalizedDirection.y = SpeedY.Evaluate(Time.time - _time);
            
                // Speed ranges from 0.25 at direction (0, 0) to 7.75 at (1, 1).
                SetSpeed(0.25f + (_normalizedDirection.x + _normalizedDirection.y) * 3.75f);
            
                // Resetting _time makes the PingPong curves start from 0.
                if (_normalizedDirection.y >= 1)
                {
                    _isPingPongStart = true;
                    _time = Time.time;
                }
            }
            else if (_isPingPongStart)
            {
                _normalizedDirection.x = PingPongX.Evaluate(Time.time - _time);
                _normalizedDirection.y = PingPongY.Evaluate(Time.time - _time);
            }
            SetNormalizedDirection(_normalizedDirection);
        }

        private void RocketFlyOut()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "rocket_end");
            Model.EventManager.Invoke("OnSoundManagerStop", "rocket_start");
            Model.EventManager.Invoke("OnSoundManagerStop", "rocket_active");
            // Runs for 2 s. The callback ignores the eased value and moves the rocket _speedFlyOut
            // units per second along its up vector.
            Path = EasingPath.EasingLinear(CPath.Create(), 2f, 0f, 1f, anchorX =>
            {
                m_Rocket.localPosition += m_Rocket.up * (_speedFlyOut * Time.deltaTime);
            });
        }

        private void RocketSetStartPos()
        {
            m_Rocket.localPosition = _rocketStartPos;
        }
        
        private void SetNormalizedDirection(Vector2 value)
        {
            // X is kept to 0..1.1 and Y to 0.24..1.2.
            value.x = Mathf.Clamp(value.x, 0, 1.1f);
            value.y = Mathf.Clamp(value.y, 0.24f, 1.2f);
            
            _normalizedDirection = value;
            m_FillTrajectory.anchorMax = _normalizedDirection;
            // Subtracting 0.24 makes the lowest Y point the rocket sideways: (1, 0.24) gives up =
            // (1, 0).
            m_Rocket.up = (_normalizedDirection + Vector2.down * 0.24f).normalized;

            // During ping-pong the background keeps the last direction set before the switch.
            if (!_isPingPongStart)
            {
               Model.Set("BackgroundDirection", _normalizedDirection);
            }
        }
        
        private void SetSpeed(float value)
        {
            _speed = value;
            // Main modules are cached on the first call.
            if (_fireModules == null)
            {
                _fireModules = new ParticleSystem.MainModule[m_Fires.Length];
                for (int i = 0; i < m_Fires.Length; i++)
                {
                    _fireModules[i] = m_Fires[i].main;
                    _fireModules[i].startLifetimeMultiplier = _speed;
                }
            }

            for (int i = 0; i < _fireModules.Length; i++)
            {
                _fireModules[i].simulationSpeed = Mathf.Clamp(_speed, 0.5f, 2f);
                // Example: speed 7.75 gives simulation speed 2 and lifetime multiplier 1.55; speed
                // 0.25 gives 0.5 and 0.5.
                _fireModules[i].startLifetimeMultiplier = Mathf.Clamp(_speed / 5f, 0.5f, 2f);
            }
        }
    }
}
