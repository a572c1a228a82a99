// Stand-in for Odin Inspector (Sirenix.OdinInspector), not the library itself: without the inspector it is a plain MonoBehaviour.
namespace Sirenix.OdinInspector
{
    public class SerializedMonoBehaviour : UnityEngine.MonoBehaviour
    {
    }
}
