/*
 * Hides the system message whenever the active scene changes, and keeps a canvas pointed at a
 * usable camera through a repeating check. The camera stored in Model under CanvasUpdateCamera is
 * preferred, and Camera.main is the fallback when none is stored.
 */
using System;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SolreTec.Common.SystemSrc.Updater
{
    public class SceneLeaveMessage : MonoBehaviourLight
    {
        [SerializeField] private Canvas canvas;

        private void Start()
        {
            SceneManager.activeSceneChanged += SceneManagerOnactiveSceneChanged;
            Path = CPath.CreateLoop().Action(CheckCamera).Wait(1f);
        }

        private void OnDestroy()
        {
            // The scene event is static, so unsubscribing stops it from calling into a destroyed
            // object.
            SceneManager.activeSceneChanged -= SceneManagerOnactiveSceneChanged;
        }

        private void SceneManagerOnactiveSceneChanged(Scene arg0, Scene arg1)
        {
            // Clears the flag that EnableTimer sets in the system states, so a message does not
            // carry over into the next scene.
            GlobalModel.Set("SystemMessageShow", false);
        }

        private void CheckCamera()
        {
            var mainCamera = ZalmeNo.Settings.Model.Get<Camera>("CanvasUpdateCamera");
            // && binds first: the camera is reassigned when the canvas has none, or when a stored
            // camera exists and differs from the current one.
            if (canvas.worldCamera == null || mainCamera != canvas.worldCamera && mainCamera != null)
            {
                canvas.worldCamera = mainCamera != null ? mainCamera : Camera.main;
            }
        }
    }
}
