/*
 * Deactivates its GameObject at start unless the config is in test mode.
 */
using ZalmeNo;
using UnityEngine;

namespace RocketGame.Tests
{
    public class IsOnlyTest : MonoBehaviour
    {
        private void Start()
        {
            if (!Cfg.TestMode)
                gameObject.SetActive(false);
        }
    }
}
