/*
 * Shrinks a text's font so its estimated width fits the rect width, never exceeding the base
 * FontSize or the cap set by SetMaxSize. The estimate is the character count times SymbolSize. It
 * recomputes when text is set, on enable and shortly after Awake. An optional repeating loop also
 * recomputes, and can be limited to width changes. Subscribers to SetNewSizeCallback receive the
 * resulting font size.
 */
using ZalmeNo.Path;
using ZalmeNo.Runtime.Scripts.Utils;
using ZalmeNo.Tools;
using TMPro;
using UnityEngine;
using System;

namespace RocketGame.PilotCommon.UI
{
    public class TextAutoSizer : TextSizeTools
    {
        [SerializeField] private bool _recalculateAfterStart;
        [SerializeField] private bool _autoSizingLoop;
        [SerializeField] private bool _autoSizeCheckRectChange;
        [SerializeField] private float _autoSizingLoopDelay;

        private float _maxSize;

        private float _lastWidthSizeX;

        public float PreferredSize { get; private set; }
        public event Action<float> SetNewSizeCallback;

        
        private void Awake()
        {
            // TextMeshPro's own auto sizing is turned off so it does not override the size set
            // here. The starting FontSize becomes the default cap.
            Text.enableAutoSizing = false;
            _maxSize = FontSize;
            OnDelay(RecalculateAfterStart, 0.05f);
        }

        private void OnEnable()
        {
            RecalculateAfterStart();
        }

        private void RecalculateAfterStart()
        {
            _lastWidthSizeX = Rt.rect.size.x;
            
            if (_recalculateAfterStart)
                SetText(Text.text);
            
            if (_autoSizingLoop)
            {
                Path = CPath.CreateLoop().Action(() =>
                {
                    if (_autoSizeCheckRectChange)
                    {
                        // _lastWidthSizeX is refreshed by every SetSize, so this only resizes
                        // after the width has moved since the last calculation.
                        if (!Mathf.Approximately(_lastWidthSizeX, Rt.rect.size.x))
                            SetText(Text.text);
                        
                    }
                    else
                    {
                        SetText(Text.text);
                    }
                }).Wait(_autoSizingLoopDelay);
            }
                
        }

        public override void SetText(string str)
        {
            SetSize(str.RemoveTags().Length *  SymbolSize);
            Text.text = str;
            SetNewSizeCallback?.Invoke(Text.fontSize);
        }

        public void SetMaxSize(float maxSize)
        {
            _maxSize = maxSize;
            SetSize(Text.text.RemoveTags().Length * SymbolSize);
        }
        
        private void SetSize(float size)
        {
            _lastWidthSizeX = Rt.rect.size.x;
            // Example: width 300, 20 characters after RemoveTags, SymbolSize 20 and FontSize 40
            // give 300/400*40 = 30. For empty text the size is 0, the float division gives
            // infinity and the result falls back to FontSize.
            PreferredSize = Mathf.Min(_lastWidthSizeX / size * FontSize, FontSize);
            Text.fontSize = Mathf.Min(_maxSize, PreferredSize);
        }
        
        protected override void SetTextTest(string str)
        {
            _maxSize = FontSize;
            base.SetTextTest(str);
        }
    }
}
