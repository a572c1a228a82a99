/*
 * Builds the scenes outside the games in code and lets text commands drive their UI. Each scene
 * method makes inactive roots through Kit and adds the scene's main component. Canvas adds a text
 * system, game looks, logo, version and clock. Texts and windows are wired to model fields through
 * binders, and the roots are activated last. Buttons raise named events on the model or the state
 * machine through ClickEvent, and ModelText rereads a model field every frame. Click and Type
 * search the active objects under Host.Roots depth-first and act on the first match.
 */
using System.Collections.Generic;
using System.Linq;
using RocketGame.Systems;
using SolreTec;
using SolreTec.Common.GameComponents;
using SolreTec.Common.GameComponents.Logo;
using SolreTec.Common.GameComponents.MovieBanner;
using SolreTec.Common.GameComponents.StellarLogo;
using SolreTec.Common.StellarPrefabs;
using SolreTec.Common.SystemSrc;
using SolreTec.Common.SystemSrc.CommonScenes;
using SolreTec.Common.SystemSrc.CommonScenes.NetConnector;
using SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings;
using SolreTec.Common.SystemSrc.Tools;
using SolreTec.Common.SystemSrc.Updater;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Video;
using ZalmeNo;
using ZalmeNo.Tools;
using ZalmeNo.Tools.Binders;
using ZalmeNo.Tools.TextLang;
using ZalmeNo.Tools.Texts;
using static Start.Kit;

namespace Start
{
    // The system scenes before and between the games: boot, screen settings, wrong launcher, network setup, PIN,
    // disconnect, maintenance and update, and the branding parts a game scene carries (ad banner, logo).
    public static class SystemScenes
    {
        // The launch path plays against the game server; a direct game start, or --test, plays against the in-process one.
        public static bool LocalServer => !CommandLineArgs.GetFlagBool("launch") || CommandLineArgs.GetFlagBool("test");

        public static void Boot()
        {
            // Boot makes its own text system instead of calling Canvas and has no canvas. Its
            // roots wake in the order logger, texts, updater, boot.
            var logger = Root("SceneLogger");
            Add<SceneLogger>(logger);
            var texts = Root("TextSystem");
            Add<InitTextSystem>(texts);

            // the updater lives on across scenes; the system message over every scene goes with it
            var updater = Root("Updater");
            Add<ClientUpdater>(updater);
            Add<LauncherUpdater>(updater);
            var message = Go("SystemMessage", updater);
            // The system message carries its own Canvas, passed to SceneLeaveMessage. Its text
            // reads the global model's SystemMessage and shows only while SystemMessageShow is
            // set.
            Add<SceneLeaveMessage>(message, "canvas", message.AddComponent<Canvas>());
            Shown(Text("Text", message), "SystemMessage", true, "SystemMessageShow");

            var boot = Root("Boot");
            Add<LogSaver>(boot);
            var error = Go("Error", boot);
            Label("Text", error, "Device check failed");
            // The error panel is a child of Boot with a fixed label, handed to DeviceChecker as
            // _errorPanel.
            Add<DeviceChecker>(boot, "_errorPanel", error);

            Activate(logger, texts, updater, boot);
        }

        public static void ScreenSelector()
        {
            var canvas = Canvas("Canvas");
            var panel = Go("Panel", canvas);
            Add<ClickEventInvoker>(panel);
            // Each dropdown is bound to a model field of its name, with a Value text bound to that
            // name plus "Value", e.g. Resolutions and ResolutionsValue.
            Dropdown("Resolutions", panel);
            Dropdown("Quality", panel);
            // These button titles come from model fields through a Text child; only Play has a
            // fixed label.
            Bound(Button("WindowMode", panel, "OnWindowModeClick"), "WindowModeTitle");
            Bound(Button("Music", panel, "OnMusicModeClick"), "MusicModeTitle");
            Label("Text", Button("Play", panel, "OnPlayClick"), "Play");

            var main = Root("ScreenSelector");
            Add<ScreenSettingsMain>(main, "_panel", panel);
            // main wakes before the canvas. Canvas has already activated its own text system.
            Activate(main, canvas);
        }

        public static void WrongLauncher()
        {
            var canvas = Canvas("Canvas");
            Label("Message", canvas, "Wrong launcher: start the game from its launcher");
            var main = Root("WrongLauncher");
            Add<WrongLauncherMain>(main);
            Activate(main, canvas);
        }

        public static void NetConnector()
        {
            var main = Root("NetConnector");
            Add<NetConnectorMain>(main);
            Add<WiFiApiClient>(main);

            var canvas = Canvas("Canvas");
            // The choice window has no Back button. Each FsmButton sends OnBtn with its own name,
            // here "Link" or "Wifi", to the state machine.
            var choose = Window("NetConnectChoose", canvas, false);
            Label("Text", FsmButton("Link", choose), "Link");
            Label("Text", FsmButton("Wifi", choose), "Wifi");

            Label("Text", Window("NetConnectLink", canvas), "Waiting for the cable network...");

            var select = Window("NetSelectWifi", canvas);
            // The item template goes under a Prefabs root of its own, separate from the one Canvas
            // made, and it is never activated.
            var item = Go("WifiItem", Root("Prefabs"));
            Add<WifiItem>(item, "_wifiName", Text("Name", item));
            var list = Go("Networks", select);
            // Spawned network items become children of Networks itself.
            Add<WifiList>(list, "itemPrefab", item, "parent", list.transform);

            var connect = Window("NetConnectWifi", canvas);
            // The window shows the model's WifiName. The Password input feeds the model's
            // WifiPassword through TextInputFieldBindPro.
            Shown(Text("Network", connect), "WifiName");
            var password = Go("Password", connect);
            password.AddComponent<TMP_InputField>();
            Add<TextInputFieldBindPro>(password, "_field", "WifiPassword");
            Label("Text", FsmButton("Connect", connect), "Connect");

            Label("Text", Window("NetCheckWifiConnect", canvas), "Connecting to Wi-Fi...");

            // The loading window has no Back button and, like every window here, starts hidden.
            Label("Text", Window("NetLoading", canvas, false, false), "Loading...");
            // With no Show flag, the error text shows NetErrorMessage whenever the model holds
            // one.
            Shown(Text("Error", canvas), "NetErrorMessage");
            Activate(main, canvas);
        }

        public static void LauncherPin()
        {
            var canvas = Canvas("Canvas");
            var pin = Go("Pin", canvas);
            Shown(Text("Code", pin), "PinCode");
            var main = Root("LauncherPin");
            // The code text sits inside Pin, which also serves as _pinBorder. The error text and
            // ErrorSign are direct children of the canvas.
            Add<LauncherMain>(main, "_tError", Text("Message", canvas), "_systemMessage", Go("ErrorSign", canvas), "_pinBorder", pin);
            Activate(main, canvas);
        }

        public static void Disconnect()
        {
            var canvas = Canvas("Canvas");
            // Both texts read the global model with no Show flag, so each appears as soon as its
            // field is non-empty.
            Shown(Text("SystemMessage", canvas), "SystemMessage", true);
            Shown(Text("DisconnectMessage", canvas), "DisconnectMessage", true);
            var main = Root("Disconnect");
            Add<DisconnectMain>(main);
            Add<ClientUpdaterMessage>(main);
            Activate(main, canvas);
        }

        public static void UnderConstruction()
        {
            var canvas = Canvas("Canvas");
            // Here Format is a text key with _isFormatField set, unlike the "{field}" formats that
            // Bound writes.
            Add<TextDataBindPro>(Text("Message", canvas).gameObject, "Format", "app.common.construction", "_isFormatField", true);
            var main = Root("UnderConstruction");
            Add<UnderConstructionMain>(main);
            Activate(main, canvas);
        }

        public static void Update()
        {
            var canvas = Canvas("Canvas");
            Label("Title", canvas, "Updating...");
            // UpdaterMessage is read from the global model every frame.
            Shown(Text("UpdaterMessage", canvas), "UpdaterMessage", true);
            var main = Root("Update");
            Add<Relauncher>(main);
            Add<ClientUpdaterMessage>(main);
            Activate(main, canvas);
        }

        // The ad banner (downloaded video, shown in the Bet phase) and the logo (downloaded image) on GAME_Rocket's canvas.
        public static void Branding(GameObject canvas)
        {
            // The banner is added before the logo, so it is the earlier sibling on the canvas.
            Banner<AdBannerViewRocket>(canvas);
            var logo = Go("Logo", canvas);
            var image = Go("Image", logo);
            Label("Text", image, "LOGO");
            // The list holds one LogoItem, on the Image child, with that child's Image as
            // _logoIcon.
            Add<LogoUpdater>(logo, "logoImages", new List<ALogoItem> { Add<LogoItem>(image, "_logoIcon", image.AddComponent<Image>()) });
        }

        // The ad banner with the game's view of it (its own rule for when to show the downloaded video).
        public static void Banner<T>(GameObject canvas) where T : AdBannerView
        {
            var banner = Go("AdBanner", canvas);
            var content = Go("Content", banner);
            Label("Video", content, "AD");
            // _showAnim and _fader are two separate animation components on the banner. The
            // VideoPlayer sits on Content, the object also passed as _content.
            var view = Add<T>(banner, "_showAnim", Anim(banner), "_fader", Anim(banner), "_content", content,
                "_videoPlayer", content.AddComponent<VideoPlayer>());
            // The view is the updater's only movie player, which requires AdBannerView to be an
            // AMoviePlayer.
            Add<AdMovieUpdater>(banner, "_moviePlayers", new List<AMoviePlayer> { view });
        }

        // `click NAME`: the UI's pointer on the first shown object of that name or text (a button, a list item, a panel), or
        // on the entry of that text in a shown dropdown.
        public static bool Click(string name)
        {
            // Dropdowns are tried first, so a matching option text wins over an object of the same
            // name. The value becomes the option's index, e.g. the third option gives 2.
            var dropdown = Shown().Select(t => t.GetComponent<TMP_Dropdown>()).FirstOrDefault(d => d != null && d.options.Any(o => o.text == name));
            if (dropdown != null)
            {
                dropdown.value = dropdown.options.FindIndex(o => o.text == name);
                return true;
            }
            // Shown lists parents before children, so a button named like the text is found before
            // its label. Matching a label's text instead lets the walk below climb to its
            // clickable parent.
            var target = Shown().FirstOrDefault(t => t.name == name || t.GetComponent<TMP_Text>()?.text == name);
            // Climbs from the match, itself included, to the first object with any click or down
            // handler. It calls every click handler, then every down handler, each with a fresh
            // event. A plain label under a button has none, so the button's Button and ClickEvent
            // both get the click. No match, or no handler up to the root, returns false.
            for (; target != null; target = target.parent)
            {
                var click = target.GetComponents<IPointerClickHandler>();
                var down = target.GetComponents<IPointerDownHandler>();
                foreach (var handler in click)
                    handler.OnPointerClick(new PointerEventData());
                foreach (var handler in down)
                    handler.OnPointerDown(new PointerEventData());
                if (click.Length + down.Length > 0)
                    return true;
            }
            return false;
        }

        // `type NAME TEXT`: the keyboard into the shown input field of that name, a value change for each character.
        public static bool Type(string name, string text)
        {
            // The field is matched by GameObject name, not by its text; a missing or inactive
            // field returns false.
            var field = Shown().Select(t => t.GetComponent<TMP_InputField>()).FirstOrDefault(f => f != null && f.name == name);
            if (field == null)
                return false;
            // Characters are appended to what the field already holds. Typing "ab" into an empty
            // field sets the text twice, first "a" and then "ab".
            foreach (var c in text)
                field.text += c;
            return true;
        }

        /// <summary>
        /// Roots are walked depth-first, parents before children. Inactive objects are walked but
        /// filtered out.
        /// </summary>
        private static IEnumerable<Transform> Shown() => Host.Roots.SelectMany(r => Tree(r.transform)).Where(t => t.gameObject.activeInHierarchy);

        private static IEnumerable<Transform> Tree(Transform t) =>
            new[] { t }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Tree(t.GetChild(i))));

        // A canvas root with what every system scene shows: the selected game's look, the logo, the version and the clock
        // (and the texts, for a start straight into the scene).
        private static GameObject Canvas(string name)
        {
            var texts = Root("TextSystem");
            Add<InitTextSystem>(texts);
            // The text system is activated at once, ahead of the canvas and every root the scene
            // activates later.
            texts.SetActive(true);
            var canvas = Root(name);
            canvas.AddComponent<RectTransform>();
            var prefabs = Root("Prefabs");
            var items = new List<GamePrefabData>();
            // Each game type gets one look template titled with its type under an inactive Prefabs
            // root. The in-memory collection pairs each type with its look.
            foreach (var type in new[] { EGameType.Rocket, EGameType.FruitsSlot })
            {
                var look = Go(type + "Look", prefabs);
                Label("Title", look, type.ToString());
                items.Add(new GamePrefabData(type, look));
            }
            var collection = ScriptableObject.CreateInstance<GamePrefabCollection>();
            Set(collection, "_items", items);
            var container = Go("GameLook", canvas);
            // The container component receives its own transform as _container.
            Add<SystemScenesInitializer>(container, "_gamePrefabCollection", collection, "_container", container.transform);

            var logo = Go("StellarLogo", canvas);
            // Both logo variants are LandeDexGraphicTwoColor components on their own Image
            // children.
            Add<StellarLogo>(logo, "_logoWithName", Add<LandeDexGraphicTwoColor>(Go("WithName", logo).AddComponent<Image>().gameObject),
                "_logoOnlyIcon", Add<LandeDexGraphicTwoColor>(Go("Icon", logo).AddComponent<Image>().gameObject));
            var version = Text("Version", canvas);
            Add<PrintVersion>(version.gameObject, "_text", version);
            Add<LocalTime>(Text("Clock", canvas).gameObject);
            return canvas;
        }

        // A state's window: shown while its model flag is set (the FSM states set them on enter and exit).
        private static GameObject Window(string field, GameObject canvas, bool back = true, bool shown = false)
        {
            var window = Go(field, canvas);
            // The bind is a sibling of the window named field + "Bind", so it stays active while
            // the window it lists in _objects is hidden. _defaultValue is the starting visibility.
            Add<UIVisibilitySelectBind>(Go(field + "Bind", canvas), "_field", field, "_defaultValue", shown, "_objects", new List<GameObject> { window });
            // With back set, a Back FsmButton inside the window sends OnBtn("Back").
            if (back)
                Label("Text", FsmButton("Back", window), "Back");
            return window;
        }

        private static GameObject Button(string name, GameObject parent, string modelEvent)
        {
            var button = Go(name, parent);
            // The Button gets no onClick listener here; the event is raised by ClickEvent, which
            // handles the pointer click itself.
            button.AddComponent<Button>();
            Add<ClickEvent>(button, "Event", modelEvent);
            return button;
        }

        private static GameObject FsmButton(string name, GameObject parent)
        {
            var button = Button(name, parent, "OnBtn");
            // ToFsm routes the event to Settings.Fsm instead of the model. Args carries the button
            // name as the single argument.
            Set(button.GetComponent<ClickEvent>(), "ToFsm", true);
            Set(button.GetComponent<ClickEvent>(), "Args", new object[] { name });
            return button;
        }

        private static void Dropdown(string field, GameObject panel)
        {
            var dropdown = Go(field, panel);
            dropdown.AddComponent<TMP_Dropdown>();
            Add<DropdownDataBind>(dropdown, "_field", field);
            Bound(Text("Value", dropdown), field + "Value");
        }

        private static TMP_Text Bound(GameObject go, string field) => Bound(Text("Text", go), field);

        private static TMP_Text Bound(TMP_Text text, string field)
        {
            // For field WindowModeTitle this writes Format "{WindowModeTitle}" with that one field
            // name.
            Add<TextDataBindPro>(text.gameObject, "Format", "{" + field + "}", "_fieldNames", new[] { field });
            return text;
        }

        /// <summary>
        /// An empty show string means no flag, and ModelText then shows the field unconditionally.
        /// </summary>
        private static void Shown(TMP_Text text, string field, bool global = false, string show = "") =>
            Add<ModelText>(text.gameObject, "Field", field, "Global", global, "Show", show);

        private static void Activate(params GameObject[] roots)
        {
            foreach (var root in roots)
                root.SetActive(true);
        }
    }

    // A button's onClick as the scene file wires it: an event on the scene's model or state machine.
    public class ClickEvent : MonoBehaviour, IPointerClickHandler
    {
        public string Event;
        public bool ToFsm;
        /// <summary>
        /// An event raised without arguments still gets an empty array, not null.
        /// </summary>
        public object[] Args = new object[0];

        public void OnPointerClick(PointerEventData eventData)
        {
            // With ToFsm and no state machine set, Settings.Fsm is null and the click does
            // nothing.
            if (ToFsm)
                Settings.Fsm?.Invoke(Event, Args);
            else
                Settings.Model.EventManager.Invoke(Event, Args);
        }
    }

    // A text showing a model field that may not be set yet (the global model's for the system messages), while its
    // Show flag, if any, is set.
    public class ModelText : MonoBehaviour
    {
        public string Field;
        public bool Global;
        public string Show;
        private TMP_Text _text;

        private void Awake()
        {
            // The text is cached once and must be a TMP_Text on this same object, as Shown
            // arranges.
            _text = GetComponent<TMP_Text>();
        }

        private void Update()
        {
            // Rereading every frame shows values set after the scene starts. With Show empty the
            // field is always shown; otherwise only while that model flag is true, else blank. An
            // unset field shows "" through GetString's default.
            var model = Global ? Settings.GlobalModel : Settings.Model;
            _text.text = string.IsNullOrEmpty(Show) || model.GetBool(Show) ? model.GetString(Field, "") : "";
        }
    }
}
