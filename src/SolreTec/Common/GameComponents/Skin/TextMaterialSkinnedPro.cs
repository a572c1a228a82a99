/*
 * Swaps a TextMeshPro text's font material per player device, using the collection's material for
 * that device, or defaultMaterial when the lookup returns null; an unassigned text component is
 * found on the same object in Awake.
 */
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Skin
{
    public class TextMaterialSkinnedPro : MonoBehaviour, IPlayerDeviceSubscriber
    {
        [SerializeField]
        private TMP_Text text;
        [SerializeField]
        private PlayerColorMaterialCollection materials;
        [SerializeField]
        private Material defaultMaterial;

        private void Awake()
        {
            if (text == null)
            {
                text = GetComponent<TMP_Text>();
            }
        }

        public void PlayerDeviceUpdate(APlayerDevice device)
        {
            text.fontMaterial = materials.GetMaterial(device) ?? defaultMaterial;
        }
    }
}
