/*
 * Fades an Image between a default color and a fade color whenever a bool event keyed by _field is
 * raised: true fades in and false fades out. Initialize runs from the start hook, subscribes only
 * once, and hides the image. Each event starts a new linear path from the image's current color.
 */
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using UnityEngine;
using UnityEngine.UI;

namespace BuildingSkin
{
    [RequireComponent(typeof(Image))]
    public class Faider : MonoBehaviourExtBind
    {
        [SerializeField] private Color _defaultColor = new Color(0, 0, 0, 0);
        [SerializeField] private Color _fadeColor = new Color(0, 0, 0, 0.5f);
        [SerializeField] private float _duration = 0.5f;
        [SerializeField] private string _field;
        [SerializeField] private  bool _resetOnDiable = true;

        private bool _isInitialized;
        private Image _image;

        [OnStart]
        private void CustomStart()
        {
            Initialize();
        }

        /// <summary>
        /// This method initializes this class
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized) return;

            _isInitialized = true;

            // An empty key falls back to the object name plus "Faider", so an object named Shop
            // listens on ShopFaider.
            _field = _field == "" ? name + "Faider" : _field;

            Subscribe();

            _image = GetComponent<Image>();
            _image.color = _defaultColor;
            _image.enabled = false;
        }

        private void DoAnimation(bool fade)
        {
            // Starting from the current color lets a reversed event carry on from mid-fade instead
            // of jumping.
            var startColor = _image.color;

            var targetColor = fade ? _fadeColor : _defaultColor;

            _image.enabled = true;

            Path = CPath.Create();

            // t runs from 0 to 1 over _duration. Afterwards the image stays enabled only when it
            // has faded in, so a fade-out leaves it hidden.
            EasingPath.EasingLinear(Path, _duration, 0, 1,
                t => { _image.color = Color.Lerp(startColor, targetColor, t); }).Action(() => { _image.enabled = fade; });
        }

        private void Subscribe()
        {
            Model.EventManager.AddAction<bool>(_field, DoAnimation);
        }
        
        [OnDisable]
        private void CustomOnDisable()
        {
            if (!_resetOnDiable) return;
            
            // Disable can happen before Initialize has cached the image.
            if (_image is null)
                _image = GetComponent<Image>();
            
            _image.color = _defaultColor;
        }
        
        [OnDestroy]
        private void CustomOnDestroy()
        {
            Model.EventManager.RemoveAction<bool>(_field, DoAnimation);
        }
    }
}
