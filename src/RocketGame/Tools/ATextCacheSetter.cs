/*
 * Base for text components that can hold back updates. While blocked, SetText only remembers the
 * latest string, and clearing the block through BlockSetText pushes that string to the subclass's
 * SetTextToUI. Subclasses bind their UI component in InitComponent, which Awake calls.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public abstract class ATextCacheSetter : MonoBehaviourLight
    {
        private string _cacheStr;
        private bool _blockSetText;

        public bool BlockSetText
        {
            get => _blockSetText;
            set
            {
                _blockSetText = value;
                if (!value)
                {
                    ApplyCacheText();
                }
            }
        }

        private void Awake()
        {
            InitComponent();
        }

        public abstract void SetColor(Color clr);

        protected abstract void InitComponent();
        protected abstract void SetTextToUI(string text);

        public void SetText(string text)
        {
            // Only the last text set during a block survives. A null text queued here looks the
            // same as no text, so nothing is applied on release.
            if (BlockSetText)
            {
                _cacheStr = text;
                return;
            }

            SetTextToUI(text);
        }

        /// <summary>
        /// Blocks now and builds a CPath wait of time seconds whose action clears the block.
        /// Clearing the block flushes the cached text through the property setter.
        /// </summary>
        public void BlockTime(float time)
        {
            BlockSetText = true;
            Path = CPath.Create();
            Path.Wait(time).Action(() => BlockSetText = false);
        }

        private void ApplyCacheText()
        {
            if (_cacheStr != null)
            {
                SetTextToUI(_cacheStr);
            }

            // Cleared so that a later unblock with no new SetText call doesn't reapply stale text.
            _cacheStr = null;
        }
    }
}
