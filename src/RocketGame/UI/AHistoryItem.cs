/*
 * Abstract history entry that shows a long value as text and picks one of four visual stages from
 * its size. Subclasses decide how text and font material are applied and what each stage looks
 * like. Enable plays the open animation and Disable collapses the scale to zero. Each does nothing
 * when the item is already in that state.
 */
using RocketGame.Game;
using ZalmeNo.Base;
using ZalmeNo.Console;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Anims.VFX;
using UnityEngine;
using UnityEngine.UI;
using Text = ZalmeNo.Text.Text;

namespace RocketGame.UI
{
    public abstract class AHistoryItem : MonoBehaviourExt
    {
        [SerializeField]
        private bool _isEnabled = true;

        public Image iBg;
        public LandeDex open;

        private RectTransform _rectTransform;
        public RectTransform RectTransformItem
        {
            get 
            {
                if(_rectTransform == null)
                {
                    _rectTransform = GetComponent<RectTransform>();
                }
                return _rectTransform; 
            }
        }


        protected abstract void SetText(string text);
        protected abstract void SetTextMaterial(Material mat);

        public virtual void SetValue(long val, string custom = null)
        {
            // A custom string replaces the localized formatted value, but the stage is still
            // chosen from val.
            SetText(custom ?? Text.Get("app.values.format.kf", new q<long>(val)));
            
            // Stage thresholds: below 200 is stage 0, 200 to 499 is 1, 500 to 799 is 2, and 800 or
            // more is 3; for example, 650 gives stage 2.
            if (val < 200)
            {
                ApplyStage(0);
                return;
            }

            if (val < 500)
            {
                ApplyStage(1);
                return;
            }

            if (val < 800)
            {
                ApplyStage(2);
                return;
            }

            ApplyStage(3);
        }
        
        
        /// <summary>
        /// Does nothing by default; subclasses override it to restyle the item per stage.
        /// </summary>
        protected virtual void ApplyStage(int stage)
        {
        
        }

        public void Enable()
        {
            if (_isEnabled)
            {
                return;
            }
            _isEnabled = true;
            open.Play();
        }

        public void Disable()
        {
            if (!_isEnabled)
            {
                return;
            }
            _isEnabled = false;
            transform.localScale = Vector3.zero;
        }
    }
}
