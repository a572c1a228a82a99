/*
 * Animates the win sum for one symbol. Play sets the formatted text, starts a scale animation and
 * a move animation, and stops the scale once 90% of the move's delay plus duration has elapsed.
 * Symbol is the key FruitPlayerWin uses to find this component.
 */
using SolreTec;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using TMPro;
using UnityEngine;

namespace FruitSlots._SRC.Player
{
    public class FruitWinSectorSum : MonoBehaviourLight
    {
        [SerializeField] private LandeDex _scale;
        [SerializeField] private LandeDexBlend _move; 
        [SerializeField] private TMP_Text _text;
        [SerializeField] private int _symbol;
        
        public int Symbol => _symbol;
        public void Play(long sum)
        {
            // Restores normal speed before every play.
            UpdateSpeed(1f);
            _text.text = GameUtils.FormatValue(sum);
            _scale.Play();
            _move.Play();
            // For example, a move Time of 1 and Delay of 0.2 stop the scale at 1.08 s.
            Path = CPath.Create().Wait((_move.Time + _move.Delay) * 0.9f).Action(() =>
            {
                _scale.Stop();
            });
        }

        public void UpdateSpeed(float speed)
        {
            _scale.SpeedRate = speed;
            _move.SpeedRate = speed;
        }
    }
}
