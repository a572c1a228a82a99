/*
 * Keeps one text-system object alive across scene loads and runs InitTextModule.Init when it first
 * wakes and again after every scene load. The first instance stores itself in a static field,
 * subscribes to sceneLoaded and survives loads, while any later copy destroys its own GameObject.
 */
using ZalmeNo.Game.Model;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ZalmeNo.Tools.TextLang
{
    public class InitTextSystem : MonoBehaviour
    {
        private InitTextModule _initTextModule;
        private static InitTextSystem instance;

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
                _initTextModule = new InitTextModule();
                _initTextModule.Init();
                SceneManager.sceneLoaded += OnSceneLoaded;
                DontDestroyOnLoad(this.gameObject);
            }
            else if (instance != this)
            {
                Destroy(this.gameObject);
                return;
            }
        }

        void OnDestroy()
        {
            // Only the registered instance unsubscribes and clears the field, so a destroyed
            // duplicate leaves the live one hooked up.
            if (instance == this)
            {
                SceneManager.sceneLoaded -= OnSceneLoaded;
                instance = null;
            }
        }

        void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            _initTextModule.Init();
        }
    
    }
}
