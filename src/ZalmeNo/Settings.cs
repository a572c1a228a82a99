/*
 * The current scene's model, the model that outlives scenes, and the current game's FSM. Until a
 * game main installs its own model, Model is the GlobalModel. Invoke raises an event on the bus of
 * the current Model.
 */
using ZalmeNo.Model;

namespace ZalmeNo
{
    public static class Settings
    {
        public static DynamicModel GlobalModel { get; set; } = new SimpleModel();
        public static DynamicModel Model { get; set; } = GlobalModel;
        public static FSM.FSM Fsm { get; set; }
        public static EventManager EventManager => Model?.EventManager;

        public static void Invoke(string name, params object[] args) => Model?.EventManager.Invoke(name, args);
    }
}
