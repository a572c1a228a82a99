/*
 * Moves a RectTransform between two parents according to a boolean in the Model, updating on each
 * "On" + field + "Changed" event. With field "Abc" it listens for "OnAbcChanged".
 */
using ZalmeNo.Base;
using ZalmeNo.Model;
using UnityEngine;

namespace RocketGame.Tools
{
    public class UIParentBinder : MonoBehaviourLight
    {
        public string field;
        public RectTransform obj;
        public RectTransform parentOn;
        public RectTransform parentOff;
        public bool setNewSize = true;
        public Vector3 newSize;
        public bool setNewAnchPos = true;
        public Vector3 newAnchPos;
        public bool disableInactiveParent = true;

        private void Start()
        {
            Model.EventManager.AddAction("On" + field + "Changed", OnValueChanged);
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("On" + field + "Changed", OnValueChanged);
        }

        /// <summary>
        /// Runs only on that event, not at Start, so the layout matches the flag only after the
        /// first change. A missing flag reads as false.
        /// </summary>
        public void OnValueChanged()
        {
            var on = Model.GetBool(field, false);
            // SetParent keeps the world position, so size and anchored position are reset
            // afterwards when enabled. newSize and newAnchPos lose their z on assignment.
            obj.SetParent(on ? parentOn : parentOff);
            if (setNewSize)
            {
                obj.sizeDelta = newSize;
            }

            if (setNewAnchPos)
            {
                obj.anchoredPosition = newAnchPos;
            }

            // Leaves only the parent that holds obj active.
            if (disableInactiveParent)
            {
                parentOn.gameObject.SetActive(on);
                parentOff.gameObject.SetActive(!on);
            }
        }
    }
}
