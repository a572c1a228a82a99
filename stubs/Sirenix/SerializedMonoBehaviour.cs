// Stand-in for Odin Inspector (Sirenix.OdinInspector), not the library itself: without the inspector it is a plain MonoBehaviour
// whose serialized fields Instantiate copies whatever their type (stubs/UnityEngine/Runtime.cs, Cloner).
namespace Sirenix.OdinInspector
{
    public class SerializedMonoBehaviour : UnityEngine.MonoBehaviour
    {
    }
}
