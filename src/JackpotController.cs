/*
 * Shows a named jackpot and its formatted amount in two text fields, and makes the object visible
 * whenever a value is set.
 */
using SolreTec;
using ZalmeNo.Base;
using TMPro;
using UnityEngine;

public class JackpotController : MonoBehaviourExt
{
    #region Serialize Fields

    [SerializeField]
    private TMP_Text jackpotText;

    [SerializeField]
    private TMP_Text jackpotName;

    #endregion

    #region Public Methods

    public void SetValue(string jackpotName, ulong value)
    {
        // Activating first means every SetValue call also reveals the panel.
        SetActive(true);
        this.jackpotName.text = jackpotName;
        jackpotText.text      = GameUtils.FormatValue(value);
    }

    public void SetActive(bool value)
    {
        gameObject.SetActive(value);
    }

    #endregion
}
