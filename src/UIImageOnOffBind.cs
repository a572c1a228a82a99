/*
 * Switches an Image between an on sprite and an off sprite to mirror a boolean model field. It
 * reads the field once at Start and again on each change event until the object is destroyed.
 */
using ZalmeNo.Base;
using ZalmeNo.Tools;
using UnityEngine;
using UnityEngine.UI;

public class UIImageOnOffBind : MonoBehaviourLight
{
    #region Serialize Fields

    [SerializeField]
    private string _field;

    [SerializeField]
    private bool _default;

    [SerializeField]
    private Image _image;

    [SerializeField]
    private Sprite _on;

    [SerializeField]
    private Sprite _off;

    #endregion

    #region Private/Protected Methods

    private void Start()
    {
        // Falls back to the Image on the same object when none is assigned.
        if (_image == null)
        {
            _image = GetComponent<Image>();
        }

        Model.EventManager.AddAction(Constants.OnChanged(_field), OnChange);
        OnChange();
    }

    private void OnDestroy()
    {
        Model.EventManager.RemoveAction(Constants.OnChanged(_field), OnChange);
    }

    #endregion

    private void OnChange()
    {
        _image.sprite = Model.GetBool(_field, _default) ? _on : _off;
    }
}
