using System.Collections.Generic;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.GameComponents;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Games.Common;
using ZalmeNo.Internal.Proto.QuadaNia;
using RocketGame.UI.State;
using RocketGame.FsmMain;
using UnityEngine;

namespace RocketGame.FsmMain
{
    public class RocketGameMain : ARocketStateBehaviour
    {
        [OnAwake]
        private void Init()
        {       
            Settings.Model = new SolreTec.Common.GameComponents.GameModel(new Dictionary<string, object>()
                                                                    {
                                                                        {"State", new PPilotState()},
                                                                        {"MaxPlayerCount", 8},
                                                                    });

            Settings.Fsm = new FSM();
            CreateFsm(Settings.Fsm);
        }

        protected virtual void CreateFsm(FSM fsm)
        {
            fsm.Add(new SInitRocket());
            
            fsm.Add(new SReady());
            fsm.Add(new SPlay());
            fsm.Add(new SLose());
            
            CommonUtils.AddServiceStates(Settings.Fsm);
        }

        [OnStart]
        private void StartFsm()
        {
            Settings.Fsm.Start("Init");
            
            #if !TEST_MODE && !UNITY_EDITOR && !UNITY_STANDALONE_OSX
            Cursor.visible = false;
            #endif
        }
        [OnDestroy]
        public void ReturnCursor()
        {
            if (!Cfg.TestMode)
                Cursor.visible = true;
        }
        
        [OnUpdate]
        private void UpdateFsm()
        {
            Settings.Fsm?.Update(Time.deltaTime);
        }

        protected override void SetBetStatus()
        {
           Settings.Fsm.Invoke("OnStateChanged");
        }

        protected override void SetPlayStatus()
        {
           Settings.Fsm.Invoke("OnStateChanged");
        }

        protected override void SetLoseStatus()
        {
            Settings.Fsm.Invoke("OnStateChanged");
        }
    }
}
