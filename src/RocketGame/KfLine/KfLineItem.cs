/*
 * One label in the scrolling multiplier column. Its rate is the shared rate plus its fixed offset,
 * wrapped into 0..1 by GameUtils.CycleClamp01 and mapped from the top to the bottom of moveRangeY.
 * Each time the integer part of that rate rises, the item takes a new value from the shared holder
 * and shows it. Color and scale are set by the controller.
 */
using SolreTec;
using ZalmeNo;
using TMPro;
using UnityEngine;
using UnityEngine.Video;

namespace RocketGame.KfLine
{
    public class KfLineItem : MonoBehaviour
    {

        public int Index { get; protected set; }
        public RectTransform RectTransformThis => _rectTransformThis;
        public float CurrentRate => _currentRate;

        [SerializeField] private TMP_Text _text;

        private RectTransform _rectTransformThis;
        private KfLineDataHolder _dataHolder;
        private float _offsetRate;
        private Vector2 _moveRangeY;
        private Vector3 _startPos;
        private float _currentRate;
        private int _currentRateSymbol;

        private void Awake()
        {
            _rectTransformThis = GetComponent<RectTransform>();
        }

        public void Init(int index, Vector2 moveRangeY, float offsetRate, KfLineDataHolder dataHolder)
        {
            _moveRangeY = moveRangeY;
            _offsetRate = offsetRate;
            _dataHolder = dataHolder;
            Index = index;
        }

        public void MoveTo(float rate)
        {
            _currentRate = rate + _offsetRate;
            // A rising integer part means the item has wrapped once. Example: offset 0.9375 and
            // rate 0.05 → 0.07 gives 0.9875 → 1.0075, so it takes one value.
            if ((int)_currentRate > _currentRateSymbol)
            {
                _currentRateSymbol = (int)_currentRate;
                var data = _dataHolder.GetData();
                SetData(data);
            }

            ApplyPos();
        }

        public void SetColor(Color color)
        {
            _text.color = color;
        }

        public void SetScale(float scale)
        {
            transform.localScale = Vector3.one * scale;
        }

        public void SetData(int value)
        {
            // -1 means nothing is queued. It shows a dash if the holder's last set value was not
            // -1, otherwise blank.
            if (value == -1)
            {
                _text.text = _dataHolder.LastValue != -1 ? "-" : "";
                return;
            }

            // Value is in hundredths: 350 is shown as "3.50x -".
            _text.text = $"{value / 100f:##.00}x -";
        }

        public void SetData(string value)
        {
            _text.text = value;
        }

        public void ResetItem(float rate)
        {
            _currentRate = rate + _offsetRate;
            // Syncing the counter here means the next MoveTo does not take a value just because
            // the rate was reset.
            _currentRateSymbol = (int)_currentRate;
        }

        private void ApplyPos()
        {
            _rectTransformThis.localPosition = new Vector3(0, Mathf.Lerp(_moveRangeY.x, _moveRangeY.y, GameUtils.CycleClamp01(_currentRate)), 0);
        }
    }
}
