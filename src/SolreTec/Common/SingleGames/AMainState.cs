/*
 * Base state for the main game FSM. It reaches every per-player FSM through the model keys that
 * PlayerMain fills when it creates them, forwards restart, disconnect and state-change events to
 * all of them, and toggles help on the Help button.
 */
using System.Collections.Generic;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Tools;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Attribute;
using ZalmeNo.Base;
using ZalmeNo.Internal;
using ZalmeNo.Internal.Proto.QuadaNia;
using ZalmeNo.Tools.Texts;
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using Color = UnityEngine.Color;


namespace SolreTec.Common.SingleGames
{
    public abstract class AMainState : FSMState
    {
        protected List<FSM> FSMS => Model.Get("playerfsms", new List<FSM>());
        
        protected FSM GetFSM(int playerIndex)
        {
            // Returns null, after logging a warning, when no FSM was stored for that index.
            var fsm = Model.Get($"player_{playerIndex}_fsm", (FSM)null);
            
            if(fsm == null)
                Log.Warn($"Player {playerIndex} FSM not found!");

            return fsm;
        }

        protected void InvokeAllPlayers(string eventName, params object[] args) =>
            FSMS.ForEach(fsm => fsm.Invoke(eventName, args));

        [Bind]
        protected void OnRestartEvent()
        {
            Log.Info($"OnRestartEvent");
            InvokeAllPlayers("OnDisconnect");
        }

        [Bind]
        protected void OnDisconnect()
        {
            Log.Info($"OnDisconnectEvent");
            InvokeAllPlayers("OnDisconnect");
        }
        
        [Bind("OnStateChanged")]
        public void __OnStateChanged()
        {
            InvokeAllPlayers("OnStateChanged");
        }
        
        [Bind]
        public void OnBtn(string btnName)
        {
            if (btnName == "Help")
                Model.Set("HelpVisible", !Model.GetBool("HelpVisible", false));
        }
    }
}
