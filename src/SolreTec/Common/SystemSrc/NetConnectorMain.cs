/*
 * Boots the network setup scene. Awake installs a fresh model and state machine and registers the
 * states, Start enters "Init", and each frame ticks the machine with the frame time.
 */
using SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.FSM;
using ZalmeNo.Model;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public class NetConnectorMain : MonoBehaviourLight
    {
        private void Awake()
        {
            Settings.Model = new SimpleModel();
            Settings.Fsm = new FSM();
            Settings.Fsm.Add(new SNetInit());
            Settings.Fsm.Add(new SNetConnectChoose());
            Settings.Fsm.Add(new SNetConnectLink());
            Settings.Fsm.Add(new SNetConnectWifi());
            Settings.Fsm.Add(new SNetCheckWifiConnect());
            Settings.Fsm.Add(new SNetSelectWifi());
        }

        private void Start()
        {
            // Start runs after every Awake, so all states are registered before "Init" is entered.
            Settings.Fsm.Start("Init");
        }

        protected override void Update()
        {
            base.Update();
            Settings.Fsm?.Update(Time.deltaTime);
            if (Input.GetKeyDown(KeyCode.Return))
            {
                // The Return key reaches the machine as the "OnBtn" event with "EnterKey".
                Settings.Fsm?.Invoke("OnBtn","EnterKey");
            }
        }
    }
}
