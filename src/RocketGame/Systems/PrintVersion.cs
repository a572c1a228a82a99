/*
 * Shows the string returned by Cfg.GetCorrectVersion in the serialized TextMeshPro label once, at
 * Start. Later changes to that string are not picked up.
 */
using Proyecto26;
using SolreTec.UnityTools;
using ZalmeNo;
using ZalmeNo.Tools;
using TMPro;
using UnityEngine;

namespace RocketGame.Systems
{
    public class PrintVersion : MonoBehaviour
    {
        [SerializeField] private TMP_Text _text;

        private void Start()
        {
            _text.text = Cfg.GetCorrectVersion();
        }
    }
}
