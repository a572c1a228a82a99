/*
 * Sets up input once per run by adding one ADeviceManager subclass to its own GameObject, chosen
 * by a command-line flag or by the operating system type. Init runs on awake. Later copies of the
 * selector destroy their GameObject, and the first one survives scene loads. The added manager
 * takes the selector's scope and then follows its own Unity lifecycle, loading its slots in Start.
 */
using SolreTec.Common.SystemSrc;
using ZalmeNo;
using ZalmeNo.Base;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class DevicePlatformSelector : MonoBehaviourExtBind
    {
        /// <summary>
        /// Static, so it spans all instances and scenes. It is set only after a manager has been
        /// created.
        /// </summary>
        public static bool alreadyInit;

        [SerializeField] private Rewired.InputManager _rewired;
        
        [OnAwake]
        public void Init()
        {
            if (alreadyInit)
            {
                if (gameObject != null)
                {
                    Destroy(gameObject);
                }
                return;
            }
            
            bool isTestDevice = false;
            var inputType = EInputManagerType.Mouse;
            // The "test_devices" flag forces the Fake manager whatever the platform.
            if (CommandLineArgs.GetFlagBool("test_devices"))
            {
                isTestDevice = true;
                inputType = EInputManagerType.Fake;
            }
            
            ADeviceManager deviceManager;
            if (isTestDevice)
            {
                deviceManager = GetDeviceManagerByInputType(inputType);
            }
            else
            {
                deviceManager = GetDeviceManagerBySystemType(SystemUtils.GetSystemType());
            }

            deviceManager.Scope = scope;

            DontDestroyOnLoad(gameObject);
            alreadyInit = true;
        }

        /// <summary>
        /// Windows, Linux and N200 get the Mouse manager; every other system type falls back to
        /// Fake.
        /// </summary>
        private ADeviceManager GetDeviceManagerBySystemType(ESystemType systemType)
        {
            switch (systemType)
            {
                case ESystemType.Undefined:
                    break;
                case ESystemType.Win:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);
                case ESystemType.Mac:
                    break;
                case ESystemType.Lin:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);
                case ESystemType.Android:
                    break;
                case ESystemType.Ios:
                    break;
                case ESystemType.N200:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);
                default:
                    break;
            }

            // Reached by every case that breaks out of the switch, including Undefined and
            // unlisted values.
            return GetDeviceManagerByInputType(EInputManagerType.Fake);
        }

        private ADeviceManager GetDeviceManagerByInputType(EInputManagerType inputType)
        {
            // Unlisted input types fall back to the Mouse manager.
            return inputType switch
            {
                EInputManagerType.Mouse => CreateMouseManager(),
                EInputManagerType.Keyboard => CreateKeyboardManager(),
                EInputManagerType.Multi => CreateMultiManager(),
                EInputManagerType.RewiredJs => CreateRewiredManager(),
                EInputManagerType.Fake => CreateFakeManager(),
                _ => CreateMouseManager(),
            };
        }

        private ADeviceManager CreateMouseManager()
        {
            return gameObject.AddComponent<MouseDeviceManager>();
        }

        private ADeviceManager CreateKeyboardManager()
        {
            return gameObject.AddComponent<KeyboardDeviceManager>();
        }

        private ADeviceManager CreateRewiredManager()
        {
            // When a Rewired prefab is assigned in the inspector, it is instantiated as a child
            // before the manager is added; the Multi manager does the same.
            if (_rewired != null)
            {
                Instantiate(_rewired, transform);
            }
            
            return gameObject.AddComponent<RewiredJsDeviceManager>();
        }

        private ADeviceManager CreateFakeManager()
        {
            return gameObject.AddComponent<FakeDeviceManager>();
        }

        private ADeviceManager CreateMultiManager()
        {
            if (_rewired != null)
            {
                Instantiate(_rewired, transform);
            }
            
            return gameObject.AddComponent<MultiDeviceManager>();
        }
    }
}
