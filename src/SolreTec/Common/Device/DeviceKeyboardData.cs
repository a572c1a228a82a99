/*
 * Per-slot keyboard settings: whether the slot is enabled, its color, and which key triggers each
 * input code.
 */
using System;
using System.Collections.Generic;
using SolreTec.Common.Device;
using static ZalmeNo.Settings;
using UnityEngine;

namespace SolreTec.Common.Device
{
    [Serializable]
    public class DeviceKeyboardData
    {
        [UnityEngine.SerializeField] private bool _isEnable = true;

        [UnityEngine.SerializeField] private EPlayerColor _colorType;
        /// <summary>
        /// Not a Unity serialized field. It persists through the public Keys property in the YAML
        /// file, and it can be null after loading, which is why callers check it.
        /// </summary>
        private Dictionary<ECustomInputCode, KeyCode> _keys;

        public Dictionary<ECustomInputCode, KeyCode> Keys
        {
            get { return _keys; }
            set { _keys = value; }
        }
        
        public EPlayerColor ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }
        
        public bool IsEnable
        {
            get => _isEnable;
            set => _isEnable = value;
        }
    }
}
