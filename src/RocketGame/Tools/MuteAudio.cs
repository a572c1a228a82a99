/*
 * Silences all audio while this object lives. It saves the global AudioListener volume at Start,
 * sets it to 0, and writes the saved value back on destroy.
 */
using RocketGame.Systems;
using RocketGame.Systems.Fiber;
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class MuteAudio : MonoBehaviour
    {
        private float _volume;

        void Start()
        {
            // If another instance has already muted audio, this saves 0, so the order in which
            // overlapping instances are destroyed matters.
            _volume = AudioListener.volume;
            AudioListener.volume = 0;
        }

        private void OnDestroy()
        {
            AudioListener.volume = _volume;
        }
    }
}
