using System.Collections.Generic;
using System.Linq;
using FruitSlots._SRC.Data;
using SolreTec.Common.Audio;
using ZalmeNo.Base;
using ZalmeNo.Path;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;
using UnityEngine.UI;

namespace FruitSlots._SRC
{
    #if UNITY_EDITOR
    using UnityEditor;
    #endif

    public class FruitPlayerStatus : MonoBehaviourLight, IFruitPlayerStatusSubscriber
    {
        [System.Serializable]
        class FruitPlayerStatusData
        {
            public List<EFruitPlayerStatus> types;
            public GameObject panel;
            public Image  image;
            public Color  color;
            public LandeDex anim;

            public void Open()
            {
                this.panel.SetActive(true);
                this.anim.Play();
                image.color = this.color;
            }

            public void Close()
            {
                this.panel.SetActive(false);
                this.anim.Stop();
            }
        }

        [SerializeField] private List<FruitPlayerStatusData> _items;

        #region Values

        [SerializeField] private AnimationCurve _openAnim;
        [SerializeField] private AnimationCurve _closeAnim;
        [SerializeField] private float          _timeAnim;
        [SerializeField] private CanvasGroup    _alpha;

        #endregion

        #region Methods

        #region Interface implement: IFruitPlayerStatusSubscriber

        public void SetPlayerStatus(EFruitPlayerStatus panelType)
        {
            var newTypes = _items.FirstOrDefault(t => t.types.Contains(panelType))?.types;
            if (_currentTypes == newTypes)
                return;

            Path = CPath.Create();

            if (_currentTypes != null)
                this.AnimClose();

            Path.Action(() => this.OpenPanel(panelType));

            if (newTypes != null)
                this.AnimOpen();

            _currentTypes = newTypes;
        }

        #endregion

        private void OpenPanel(EFruitPlayerStatus panelType)
        {
            foreach (var item in _items)
                item.Close();

            foreach (var item in _items)
            {
                if (item.types.Contains(panelType))
                    item.Open();
            }
        }

        #region Anims

        private void AnimOpen()
        {
            EasingPath.EasingLinear(this.Path, this._timeAnim, 0f, 1f, f => SetAlpha(_openAnim.Evaluate(f)));
        }

        private void AnimClose()
        {
            EasingPath.EasingLinear(this.Path, this._timeAnim, 0f, 1f, f => SetAlpha(_closeAnim.Evaluate(f)));
        }

        private void SetAlpha(float value) => _alpha.alpha = value;

        #endregion

        #endregion

        #region Values

        private List<EFruitPlayerStatus> _currentTypes = new List<EFruitPlayerStatus>();

        #endregion
    }
}
