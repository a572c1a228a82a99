/*
 * Base for connector FSM states that each own a window: entering a state sets the model flag named
 * by WindowName to true, and leaving it sets the flag false.
 */
using ZalmeNo;
using ZalmeNo.FSM;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    public abstract class SNetBaseWindow : FSMState
    {
        public abstract string WindowName { get; }
        
        [Enter]
        protected void OpenWindow()
        {
            Model.Set(WindowName, true);
        }

        [Exit]
        protected void CloseWindow()
        {
            Model.Set(WindowName, false);
        }
    }
}
