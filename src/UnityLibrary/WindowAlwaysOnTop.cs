using UnityEngine;


namespace UnityLibrary
{
    public class WindowAlwaysOnTop : MonoBehaviour
    {
#if !UNITY_EDITOR && UNITY_STANDALONE_WIN
        void Awake()
        {
        }
#endif
    }
}
