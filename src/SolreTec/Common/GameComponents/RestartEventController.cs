/*
 * When a game event carries Restart, signals the state machine with OnRestartEvent. Then, through
 * a path, it records the active scene name under ReturnGameScene in the global model and switches
 * to the scene named by CommonUtils.SceneSelectGameLoad.
 */
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Tools;
using UnityEngine.SceneManagement;

namespace SolreTec.Common.GameComponents
{
    public class RestartEventController : MonoBehaviourExtBind
    {
        [Bind]
        protected void OnGameEvent(PGameEvent ev)
        {
            if (ev.Restart != null)
            {
                Settings.Fsm.Invoke("OnRestartEvent");
                Path = CPath.Create().Action(() =>
                {
                    ZalmeNo.Log.Error("RestartEventController.OnGameEvent: Restarting scene");
                    Settings.GlobalModel.Set("ReturnGameScene", SceneManager.GetActiveScene().name);
                    SceneLogger.ChangeScene(CommonUtils.SceneSelectGameLoad);
                });
            }
        }
    }
}
