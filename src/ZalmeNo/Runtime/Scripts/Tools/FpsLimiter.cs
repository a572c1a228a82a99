/*
 * Applies a target frame rate once in Awake, optionally turning vSync off first, because Unity
 * ignores targetFrameRate while vSync is on.
 */
using UnityEngine;

namespace ZalmeNo.Runtime.Scripts.Tools
{
    public class FpsLimiter : MonoBehaviour
    {
        [SerializeField] private int _fps = 60;
        [SerializeField] private bool _disableVSync;
        
        
        
        
        void Awake() {
    
            if (_disableVSync) {
                QualitySettings.vSyncCount = 0;
            }
            Application.targetFrameRate = _fps;
        }
        
    }
}
