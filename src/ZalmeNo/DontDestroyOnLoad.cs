/*
 * Keeps the GameObject it sits on alive across scene loads.
 */
using UnityEngine;

namespace ZalmeNo
{
    public class DontDestroyOnLoad : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
