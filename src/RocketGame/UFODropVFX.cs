/*
 * Shows a floating payout label at a seat. Init activates it, plays its animation and sets the
 * text. A path then plays the balance sound after a fraction of _lifetime, runs Blow at the end of
 * _lifetime, and deactivates the object 1.5 s later.
 */
using ZalmeNo.Base;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.Anims;
using TMPro;
using UnityEngine;

namespace RocketGame
{
    public class UFODropVFX : MonoBehaviourLight
    {
        [SerializeField] private TextMeshProUGUI _valueText;
        [SerializeField] private AxScriptableAnim _anima;
       
        [SerializeField] private float _lifetime= 2.5f;
        /// <summary>
        /// Fraction of _lifetime before the balance sound; with the defaults 2.5 and 0.6, the sound
        /// plays at 1.5 s and Blow runs at 2.5 s.
        /// </summary>
        [SerializeField, Range(0, 1)] private float _ratePlayAudioBalance = 0.6f;
        
        [SerializeField] private ParticleSystem _blowPS;
        
        private uint _player;
        
        public void Init(uint player, string value)
        {
            gameObject.SetActive(true);
            _anima.Play();
            _valueText.text = value;
            _player = player;
            
            Path = CPath.Create().Wait(_lifetime * _ratePlayAudioBalance).Action(() =>
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_balance");
            }).Wait(_lifetime * (1 - _ratePlayAudioBalance)).Action(Blow).Wait(1.5f).Action(DisableThis);
            
        }

        private void Blow()
        {
            // Listeners receive the player ID at the moment the label bursts.
            Model.EventManager.Invoke("UfoDropTextShowDone", _player);
            
            _blowPS.transform.position = _valueText.transform.position; 
            _blowPS.Play();
            Invoke(nameof(DisableThis), 1.5f);
        }

        private void DisableThis()
        {
            gameObject.SetActive(false);
        }
    }
}
