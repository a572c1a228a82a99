/*
 * Defines the per-fruit look table and the reel sector that uses it. Initialize picks the
 * ReelSectorData entry for the sector's type and applies its sprites, materials and ray color,
 * plus the rate badge and the lucky label. At run time the sector keeps a list of ids of players
 * betting on its type. It redraws the bet icons from that list whenever a player is added or
 * removed or visibility changes. The remaining methods start or stop its light, idle and win
 * effects.
 */
using System;
using System.Linq;
using FruitSlots._SRC.Data;
using FruitSlots.LocalServer;
using SmartFormat.Utilities;
using SolreTec.Common.GameComponents.Colors;
using ZalmeNo.Base;
using ZalmeNo.Games.Common.Tools;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Utils.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Array = System.Array;

namespace FruitSlots._SRC.Field
{
    /// <summary>
    /// Look for one fruit type, filled in the inspector; ReelSector needs an entry for every type
    /// it is initialized with.
    /// </summary>
    [Serializable]
    public class ReelSectorData
    {
        [SerializeField] private EFruitsType _type;
        [SerializeField] private Material _material;
        [SerializeField] private Sprite _symbol;
        [SerializeField] private Sprite _backSprite;
        [SerializeField] private Sprite _backGlowSprite;
        [SerializeField] private Material _backGlowMaterial;
        [SerializeField] private Color _raysColor;

        public EFruitsType Type { get { return _type; } }
        public Material Material { get { return _material; } }
        public Sprite Symbol { get { return _symbol; } }
        public Sprite BackSprite { get { return _backSprite; } }
        public Sprite BackGlowSprite { get { return _backGlowSprite; } }
        public Material BackGlowMaterial { get { return _backGlowMaterial; } }
        public Color RaysColor { get { return _raysColor; } }
    }

    public class ReelSector : MonoBehaviourLight
    {
        /// <summary>
        /// Icon slots filled in order by RefreshPlayers; there must be at least as many slots as
        /// visible players on this sector.
        /// </summary>
        [SerializeField] private Image[] _playerPlaces;
        [SerializeField] private PlayerColorSpriteCollection _playerBetIcons;
        [SerializeField] private LandeDex _animLight;
        [SerializeField] private LandeDex _animIdleLight;
        [SerializeField] private LandeDex _animWinIdle;
        [SerializeField] private ParticleSystem _winEffect;
        [SerializeField] private Image _back;
        [SerializeField] private Image _backGlow;
        [SerializeField] private Image _symbolIcon;
        [SerializeField] private TMP_Text _hardRate;
        [SerializeField] private TMP_Text _luckyText;
        [SerializeField] private ParticleSystem[] _rays;
        [SerializeField] private ReelSectorData[] _reelSectorsData;
        [SerializeField] private ColorModule _colorModuleIdleAnim;
        [SerializeField] private Color _idleColorStart;

        /// <summary>
        /// Set in Initialize; Reels compares it with the bet type to decide which sectors show a
        /// player's icon.
        /// </summary>
        public EFruitsType CurrentType { get; private set; }

        /// <summary>
        /// Ids of players betting on this type, kept free of duplicates by AddPlayer and sorted on
        /// every refresh.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _activePlayers = new System.Collections.Generic.List<int>();

        public void Initialize(EFruitsType type, int rate)
        {
            CurrentType = type;

            // A rate of 0 or 1 counts as none: rate 3 shrinks the symbol to 85% and shows x3,
            // while rate 0 keeps full size and hides the badge.
            bool isMultiplier = rate > 1;

            _symbolIcon.transform.localScale = isMultiplier ? Vector3.one * 0.85f : Vector3.one;
            _hardRate.text = $"x{rate}";
            _hardRate.gameObject.SetActive(isMultiplier);

            // First throws if no entry has this type, so _reelSectorsData must cover every type
            // Reels assigns.
            ReelSectorData reelSector = _reelSectorsData.First(r => r.Type == type);

            _backGlow.sprite = reelSector.BackGlowSprite;
            _back.material = reelSector.Material;
            _back.sprite = reelSector.BackSprite;
            _symbolIcon.sprite = reelSector.Symbol;

            // Without a glow material for the type, the previous _backGlow material stays in
            // place.
            if (reelSector.BackGlowMaterial != null)
            {
                _backGlow.material = reelSector.BackGlowMaterial;
            }
            
            foreach (ParticleSystem ray in _rays)
            {
                // The main module is a struct, but its setters write through to the particle
                // system, so assigning on the local copy takes effect.
                var main = ray.main;
                main.startColor = reelSector.RaysColor;
            }
            
            // Lucky types show the text label in place of the symbol icon.
            EnableLuckyText(type == EFruitsType.LuckyBlue || type == EFruitsType.LuckyPurple);
        }

        private void EnableLuckyText(bool isLucky)
        {
            _symbolIcon.gameObject.SetActive(!isLucky);
            _luckyText.gameObject.SetActive(isLucky);
        }

        public void AddPlayer(int id)
        {
            if (!_activePlayers.Contains(id))
            {
                _activePlayers.Add(id);
            }

            RefreshPlayers();
        }

        public void RemovePlayer(int id)
        {
            _activePlayers.Remove(id);

            foreach (var img in _playerPlaces)
            {
                img.enabled = false;
            }

            RefreshPlayers();
        }

        public void ResetThis()
        {
            // Clears win visuals from the previous round and leaves the light and idle animations
            // alone.
            _winEffect.gameObject.SetActive(false);
            _animWinIdle.Stop();
        }

        public void PlayLight()
        {
            _animLight.Play();
        }
        
        public void PlayIdleLight(float timeOpen = 0.6f,float timeClose = 1.4f)
        {
            _colorModuleIdleAnim.SetColor(timeOpen, Color.white, EEasingType.Linear);
            _colorModuleIdleAnim.SetColor(timeClose, _idleColorStart, EEasingType.Linear, false);
        }

        public void PlayWinEffect()
        {
            // The sound plays on each call, so every lucky target triggers it again.
            Model.EventManager.Invoke("OnSoundManagerPlay", "win");
            
            _winEffect.gameObject.SetActive(true);
            _animWinIdle.Play();
        }
        
        public void ChangePlayerVisible()
        {
            RefreshPlayers();   
        }

        private bool GetPlayerActive(int index)
        {
           // Reads the model flag P{index}PlayerVisible with a default of false, so a player with
           // no flag set gets no icon.
           return Model.GetBool($"P{index}PlayerVisible", false);
        }
        
        private void RefreshPlayers()
        {
            // Redraws from scratch: it hides all slots, sorts the ids, drops hidden players and
            // fills slots from 0. E.g. players [3, 1] with player 1 not visible leaves only player
            // 3, drawn in slot 0.
            foreach (var img in _playerPlaces)
            {
                img.enabled = false;
            }
            
            _activePlayers.Sort();

            var placedPlayers = _activePlayers.Count >= 0 ? _activePlayers.Where(GetPlayerActive).ToList() : new System.Collections.Generic.List<int>();
            
            for (int i = 0; i < placedPlayers.Count; i++)
            {
                _playerPlaces[i].enabled = true;
                _playerPlaces[i].sprite = _playerBetIcons.GetSprite(placedPlayers[i]);
            }
        }
    }
}
