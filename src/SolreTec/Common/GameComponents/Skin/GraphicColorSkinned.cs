/*
 * Recolors a UI Graphic for the current player device using the PlayerColorCollection; when no
 * Graphic is assigned in the inspector, Awake takes the one on the same object.
 */
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Skin
{
    public class GraphicColorSkinned : MonoBehaviour, IPlayerDeviceSubscriber
    {
        [SerializeField]
        private Graphic graphic;
        [SerializeField]
        private PlayerColorCollection colors;

        private void Awake()
        {
            if (graphic == null)
            {
                graphic = GetComponent<Graphic>();
            }
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            graphic.color = colors.GetColor(device);
        }
    }
}
