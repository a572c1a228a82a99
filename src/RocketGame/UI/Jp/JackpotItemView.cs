/*
 * Displays a jackpot's name, value and minimum bet, and switches between visual states configured
 * in the inspector. SetState stops the current state's objects and animations, starts the first
 * configured entry of the requested type, and swaps the text font materials. GlowAnim is returned
 * only in Ready, so the bar's glow wave skips items in other states.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;

namespace RocketGame.UI.Jp
{
    public class JackpotItemView : MonoBehaviour
    {
        [SerializeField] private List<JackpotItemState> _states;

        [SerializeField] private TMP_Text _tName;
        [SerializeField] private TMP_Text _tValue;
        [SerializeField] private TMP_Text _minBet;
        [SerializeField] private LandeDex _glowAnim;
        [SerializeField] private Vector2 _size;

        /// <summary>
        /// Null until a SetState call finds a configured entry, so the first Stop has nothing to
        /// stop.
        /// </summary>
        private JackpotItemState _currentState;

        public Vector2 Size => _size;

        public LandeDex GlowAnim
        {
            get
            {
                if (CurrentStateType != EJackpotItemState.Ready)
                {
                    return null;
                }

                return _glowAnim;
            }
        }

        /// <summary>
        /// Starts at the enum's default, which JackpotItem uses to detect a view that has never
        /// been set.
        /// </summary>
        public EJackpotItemState CurrentStateType { get; private set; }

        public void SetValue(string value)
        {
            _tValue.text = value;
        }

        public void SetName(string jpName)
        {
            _tName.text = jpName;
        }

        public void SetMinBet(string value)
        {
            _minBet.text = value;
        }

        public void SetState(EJackpotItemState state, bool hard = false)
        {
            // Repeating the current state does nothing unless hard is set. As a result, a first
            // request for the default type is ignored without hard.
            if (CurrentStateType == state && !hard)
            {
                return;
            }

            // If no entry has this type, the previous visuals are stopped, nothing plays and the
            // fonts stay, but the type is still recorded.
            var newState = _states.FirstOrDefault(s => s.Type == state);

            _currentState?.Stop();
            newState?.Play();

            ApplyState(newState);
            
            _currentState = newState;
            CurrentStateType = state;
        }

        private void ApplyState(JackpotItemState state)
        {
            if (state == null)
            {
                return;
            }

            _tValue.fontMaterial = state.FontMaterialValue;
            _tName.fontMaterial = state.FontMaterialName;
        }
    }

    /// <summary>
    /// One look configured in the inspector: objects turned on and animations played while it is
    /// current, plus the font materials for value and name.
    /// </summary>
    [System.Serializable]
    public class JackpotItemState
    {
        public EJackpotItemState Type;
        public Material FontMaterialValue;
        public Material FontMaterialName;
        public GameObject[] StateObjects;
        public LandeDex[] Anims;

        public void Play()
        {
            foreach (var obj in StateObjects)
            {
                obj.gameObject.SetActive(true);
            }

            foreach (var anim in Anims)
            {
                anim.Play();
            }
        }

        public void Stop()
        {
            foreach (var obj in StateObjects)
            {
                obj.gameObject.SetActive(false);
            }

            foreach (var anim in Anims)
            {
                anim.Stop();
            }
        }
    }
}
