/*
 * Shows the local clock as HH:mm:ss in the TMP_Text on this object, refreshed through OnRefresh;
 * the default format wraps it in a TextMeshPro monospace tag so the digits keep a fixed width.
 */
using System;
using ZalmeNo.Base;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents
{
    [RequireComponent(typeof(TMP_Text))]
    public class LocalTime : MonoBehaviourLight
    {
        public string format = "<mspace=14>{0}</mspace>";

        private TMP_Text _text;

        private void Awake()
        {
            _text = GetComponent<TMP_Text>();
            OnRefresh(RefreshThis, 1f, 0f);
        }

        private void RefreshThis()
        {
            _text.text = string.Format(format, DateTime.Now.ToString("HH:mm:ss"));
        }
    }
}
