/*
 * Logs scene loads and active-scene changes through one lasting instance. The first instance
 * subscribes to activeSceneChanged and survives scene loads, and only that registered instance
 * unsubscribes. ChangeScene is static, so it logs and loads a scene by name without any instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ZalmeNo.Tools
{
    public class SceneLogger : MonoBehaviour
    {
        private static SceneLogger _instance;

        public static void ChangeScene(string loadScene)
        {
            Log.Info($"Start Load Scene {loadScene}");
            SceneManager.LoadScene(loadScene);
        }

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
                SceneManager.activeSceneChanged += ChangeSceneLog;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                // Duplicates are destroyed, and their OnDestroy sees another instance and leaves
                // the subscription alone.
                Destroy(gameObject);
            }
        }

        private void OnDestroy()
        {
            if (_instance == this)
            {
                SceneManager.activeSceneChanged -= ChangeSceneLog;
                _instance = null;
            }
        }

        private void ChangeSceneLog(Scene sOld, Scene sNew)
        {
            Log.Info($"Swap Scene from [{sOld.name}] to [{sNew.name}]");
        }
    }
}
