// Stand-in for the Coffee UI plugins (Coffee.UIEffects, Coffee.UIExtensions): blank effects that keep their values, not the libraries themselves.
namespace Coffee.UIEffects
{
    public class UIEffect : UnityEngine.EventSystems.UIBehaviour
    {
        public float colorIntensity { get; set; }
        public float transitionRate { get; set; }
    }
}

namespace Coffee.UIExtensions
{
    public class UIParticle : UnityEngine.UI.MaskableGraphic
    {
        public float scale { get; set; } = 1f;

        // No particle system is simulated, so playing emits nothing.
        public void Play()
        {
        }
    }
}
