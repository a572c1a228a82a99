/*
 * Marks one test player in the UI and lets the keyboard toggle that player's jackpot flag. Init
 * sets the player index and clears the flag. Each frame, the function key named after the index
 * flips the flag. The setter redraws the label and color.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame._SRC.PilotCommon.Test
{
    public class TestCjpPlayer: MonoBehaviourExt
    {
        /// <summary>
        /// Starts at -1 until Init assigns the real index.
        /// </summary>
        public int PlayerIndex { get; private set; } = -1;
        [SerializeField] TMP_Text _text;
        [SerializeField] Image _image;
        
        bool _enableJp;
        public bool EnableJP
        {
            get => _enableJp;
            // The setter redraws the label and color before storing the value, so the UI always
            // matches the flag. Each set redraws, even when the value does not change.
            set
            {
                _text.text = value
                    ? $"Player {PlayerIndex} [JP]"
                    : $"Player {PlayerIndex}";

                // Green means the jackpot flag is on, and red means it is off.
                _image.color = value ? Color.green : Color.red;
                _enableJp = value;
            }
        }

        public void Init(int player)
        {
            PlayerIndex = player;
            EnableJP = false;
        }
        
        [OnUpdate]
        void UpdateThis()
        {
            // The key name is built from the index, so player 3 listens for KeyCode.F3. Enum.Parse
            // throws for a name KeyCode does not have, so Init should run before updates begin.
            if (Input.GetKeyDown(System.Enum.Parse<KeyCode>($"F{PlayerIndex}")))
            {
                EnableJP = !EnableJP;
            }
        }
    }
}
