/*
 * Shows the number for one player's risk (double) round. On DoubleTargetValue it runs a one-second
 * linear path that flashes random numbers under a looping sound, then stops the sound and shows
 * the target. SetDoubleValue writes the number directly with no animation, and both handlers are
 * keyed by the player index.
 */
using TMPro;
using UnityEngine;
using UnityRandom = UnityEngine.Random;
using SolreTec;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Path;
using ZalmeNo.Tools;

namespace FruitSlots._SRC.Player
{
    public class FruitPlayerRiskGameNum : AIndexedBinder
    {
        [SerializeField] private TMP_Text _doubleText = null!;

        private int _doubleWIn;

        protected override void Bind()
        {
            base.Bind();
            Model.EventManager.AddAction<int>(CommonUtils.Event(Index, "DoubleTargetValue"), PlayHiloAnim);
            Model.EventManager.AddAction<int>(CommonUtils.Event(Index, "SetDoubleValue"), OnSetValue);
            // Resets the display to 0 every time the binder binds.
            _doubleText.text = 0.ToString();
        }

        protected override void Unbind()
        {
            base.Unbind();
            Model.EventManager.RemoveAction<int>(CommonUtils.Event(Index, "DoubleTargetValue"), PlayHiloAnim);
            Model.EventManager.RemoveAction<int>(CommonUtils.Event(Index, "SetDoubleValue"), OnSetValue);
        }

        private void PlayHiloAnim(int value)
        {
            // Stored before the path starts so that the final action shows it; a SetDoubleValue
            // that arrives during the spin changes what is shown at the end.
            _doubleWIn = value;
            Model.EventManager.Invoke("OnSoundManagerLoop", "tor_points");
            Path = EasingPath.EasingLinear(CPath.Create(), 1f, 0, 1, (t) => 
            {
                // The integer overload of Random.Range excludes the upper bound, so the flashed
                // values run from 1 to 14.
                _doubleText.text = UnityRandom.Range(1, 15).ToString();
            }).Action(() => 
            {
                Model.EventManager.Invoke("OnSoundManagerStop", "tor_points");
                _doubleText.text = _doubleWIn.ToString();
            });
        }

        private void OnSetValue(int value)
        {
            _doubleWIn = value;
            _doubleText.text = _doubleWIn.ToString();
        }
    }
}
