/*
 * When a pilot event carries a Restart entry, notifies the state machine and saves the active
 * scene name as ReturnGameScene in the global model. It then switches to the game-select loading
 * scene.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using static ZalmeNo.Settings;
using ZalmeNo.Tools;
using SolreTec;
using UnityEngine.SceneManagement;

namespace RocketGame
{
    public class RocketRestartEventController : MonoBehaviourExtBind
    {
        [Bind]
        protected virtual void OnPilotEvent(PPilotEvent ev)
        {
            if (ev.Restart != null)
            {
                Fsm.Invoke("OnRestartEvent");
                // The scene change runs as a path step, after the state machine has received
                // OnRestartEvent.
                Path = CPath.Create().Action(() =>
                {
                    Log.Error("RestartEventController.OnPilotEvent: Restarting scene");
                    GlobalModel.Set("ReturnGameScene", SceneManager.GetActiveScene().name);
                    SceneLogger.ChangeScene(CommonUtils.SceneSelectGameLoad);
                });
            }
        }
    }
}
