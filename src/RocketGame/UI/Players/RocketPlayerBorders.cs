/*
 * Sizes and shows one seat's side borders and edge glows from its position among all seats. With
 * up to four seats, the borders keep their normal width and the outermost seats get a glow. From
 * five seats on, the borders shrink in proportion, and the outer edges of the first and last seats
 * show neither border nor glow.
 */
using System;
using RocketGame.Game;
using RocketGame.Tools;
using RocketGame.UI.State;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.GameEvent;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Text;
using ZalmeNo.Utils;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Anims;
using RocketGame.UI;
using ZalmeNo.Games.Common.Tools;
using static ZalmeNo.Settings;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

namespace RocketGame.UI.Players
{
    [Serializable]
    public class RocketPlayerBorders
    {
        [SerializeField] 
        private float _borderNormalSize = 12.2f;
        
        [SerializeField]
        private GameObject _glowLeft;

        [SerializeField]
        private GameObject _glowRight;

        [SerializeField]
        private RectTransform _borderLeft;

        [SerializeField]
        private RectTransform _borderRight;

        public void SetBorderSettings(int playersAll, int indexThis)
        {
            bool isLeft = indexThis == 0;
            // With a single seat, index 0 is both left and right.
            bool isRight = indexThis == playersAll - 1;

            bool useSmall = playersAll >= 5;
            // The width scales by 5 / max(5, seats): with 4 seats it stays 12.2, and with 8 it
            // becomes 12.2 × 5 / 8 = 7.625.
            float borderSize = _borderNormalSize * (5f / Mathf.Max(5f, playersAll));

            _glowLeft.SetActive(isLeft && !useSmall);
            _glowRight.SetActive(isRight && !useSmall);
            
            _borderLeft.gameObject.SetActive(!useSmall || !isLeft);
            _borderRight.gameObject.SetActive(!useSmall || !isRight);

            _borderLeft.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, borderSize);
            _borderRight.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, borderSize);
        }
    }
}
