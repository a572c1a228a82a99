/*
 * Builds the rocket game scene in code. It creates a text-system root, the game main with its
 * updater and event components, an optional in-process server and the device selector. A canvas
 * holds the table views, player list, jackpots, drops, messages, skins and branding. Templates for
 * seats, bots, history and jackpot items, drop figures, backgrounds and skin builders go under a
 * Prefabs root that is never activated. They stay inactive and are handed to lists, pools and
 * managers as prototypes. Every other root is built inactive and switched on at the end of Build,
 * after all fields are set.
 */
using System;
using System.Collections.Generic;
using BuildingSkin;
using Coffee.UIExtensions;
using RocketGame;
using RocketGame.Drop;
using RocketGame.FsmMain;
using RocketGame.FsmPlayer;
using RocketGame.PilotCommon.UI;
using RocketGame.Popup;
using RocketGame.Preparing;
using RocketGame.Tools;
using RocketGame.UI;
using RocketGame.UI.Jp;
using RocketGame.UI.Players;
using RocketGame.UI.State;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.GameComponents.GameEvent;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using SolreTec.Common.Tools.Indexing;
using SolreTec.RocketGame.InternalRocket;
using SolreTec.SingleGameCommon.Players;
using UnityEngine;
using UnityEngine.UI;
using ZalmeNo;
using ZalmeNo.Tools.Anims;
using ZalmeNo.Tools.Lists;
using ZalmeNo.Tools.TextLang;
using static Start.Kit;

namespace Start
{
    // GAME_Rocket: the game main and its updater, the in-process server, the devices, the seats, the table views, the
    // operator's messages, the skins and the branding.
    public static class RocketScene
    {
        public static void Build()
        {
            var prefabs = Root("Prefabs");

            var texts = Root("TextSystem");
            Add<InitTextSystem>(texts);

            var main = Root("RocketGame");
            Add<RocketGameMain>(main);
            Add<RocketGameUpdater>(main);
            Add<RocketGameClientRegister>(main);
            Add<RocketRestartEventController>(main);
            Add<BotsEvents>(main);

            var server = Root("LocalServerRocket");
            // The root exists either way; only the server component depends on
            // SystemScenes.LocalServer, so a run on the launch path keeps an empty
            // LocalServerRocket root.
            if (SystemScenes.LocalServer)
                Add<LocalServerRocket>(server);

            var devices = Root("Devices");
            Add<DevicePlatformSelector>(devices);

            var canvas = Root("Canvas");
            // Root adds no RectTransform, so the canvas gets one here. The helpers below add
            // children in call order, which becomes their sibling order.
            canvas.AddComponent<RectTransform>();
            Table(canvas, prefabs);
            // The no-players object is a plain child of the canvas. The prototype is the
            // RocketPlayerMain component Seat returns, not its GameObject.
            Add<PlayerList>("PlayerList", canvas, "_disconnectedAllDevices", Go("NoPlayers", canvas), "_proto", Seat(prefabs));
            Jackpots(canvas, prefabs);
            Drops(canvas, prefabs);
            Messages(canvas);
            Skins(canvas, prefabs);
            SystemScenes.Branding(canvas);

            // SetActive(true) wakes each root before the next one, so the text system's components
            // run Awake before the game main's and the canvas wakes last.
            foreach (var root in new[] { texts, main, server, devices, canvas })
                root.SetActive(true);
        }

        private static void Table(GameObject canvas, GameObject prefabs)
        {
            var kf = Go("MainKf", canvas);
            // The two Anim(kf) calls make _changePosWithStatus and _openKf separate components on
            // the same object; the Kf text is a child.
            Add<MainKf>(kf, "_tbKf", Text("Kf", kf), "_changePosWithStatus", Anim(kf), "_openKf", Anim(kf));

            var status = Go("KfStatus", canvas);
            // The gradient array order is Good, Awesome, Outstanding, the same order as the
            // children.
            Add<KfStatus>(status, "gradients", new[] { Go("Good", status), Go("Awesome", status), Go("Outstanding", status) },
                "tLabel", Text("Level", status), "upStateAnim", Anim(status));

            var bet = Go("BetTimer", canvas);
            // Timer(bet) puts the SimpleTimer on bet itself with a new Timer text child; open and
            // close are again separate components.
            Add<RocketBetStateTimer>(bet, "timer", Timer(bet), "open", Anim(bet), "close", Anim(bet), "alpha", bet.AddComponent<CanvasGroup>());

            var item = Go("HistoryItem", prefabs);
            var history = Add<HistoryItemTmp>(item, "iBg", item.AddComponent<Image>(), "open", Anim(item), "tValue", Text("Value", item));
            // datas gets four blank entries from Kit.Fill, each shaped like an empty deserialized
            // element.
            Fill(history, "datas", 4);
            var mask = Go("History", canvas);
            // The list component lives on an Items child while rtMask is History's own
            // RectTransform. The prototype is the template's HistoryItemTmp component.
            Add<HistoryListAnim>("Items", mask, "proto", history, "rtMask", mask.GetComponent<RectTransform>());

            var bots = Go("Bots", canvas);
            // parent is the pool's own transform, so spawned bots become children of Bots. _anchor
            // is an Anchor child's RectTransform.
            Add<BotListPool>(bots, "itemPrefab", Bot(prefabs), "parent", bots.transform, "_anchor", Go("Anchor", bots).GetComponent<RectTransform>(), "_yDown", true);
        }

        /// <summary>
        /// Builds the seat template under Prefabs (Player with View and Unplugged children) and
        /// returns its RocketPlayerMain.
        /// </summary>
        private static RocketPlayerMain Seat(GameObject prefabs)
        {
            var seat = Go("Player", prefabs);
            var view = Go("View", seat);
            Add<UIIndexedTMPDataBind>(Text("Status", view).gameObject, "field", "Status");
            var balance = Text("Balance", view);
            // The cache setter is added first and read back by GetComponent below. The animated
            // counter goes on the same balance object with that text as its target.
            Add<TextMPCacheSetter>(balance.gameObject);
            var error = Go("Error", view);
            // Arguments are evaluated left to right before RocketPlayer is added, so every child
            // named here already exists. inputAnim, _animBalanceBack and _animBetBack are three
            // separate Anim(view) components on View.
            var rocketPlayer = Add<RocketPlayer>(view,
                "tBalance", balance.GetComponent<TextMPCacheSetter>(),
                "tBalanceAnim", Add<RocketTextAnimCounterMP>(balance.gameObject, "text", balance),
                "tBet", Text("Bet", view), "tKf", Text("Kf", view), "tWin", Text("Win", view),
                "goError", error, "tError", Text("Text", error),
                "timer", SeatTimer(view),
                "inputAnim", Add<RocketPlayerInputAnim>(Go("Input", view), "anim", Anim(view)),
                "popups", Popups(view),
                "winAnimRings", Go("Rings", view).AddComponent<Animator>(),
                "_animBalanceBack", Anim(view), "_animBetBack", Anim(view));
            Add<PlayerAnchor>("Anchor", view);

            // RocketPlayerBorders is a plain object, not a component. Its private fields are set
            // through Kit.Set and the whole object becomes the value of _playerBorders.
            var borders = new RocketPlayerBorders();
            Set(borders, "_glowLeft", Go("GlowLeft", view));
            Set(borders, "_glowRight", Go("GlowRight", view));
            Set(borders, "_borderLeft", Go("BorderLeft", view).GetComponent<RectTransform>());
            Set(borders, "_borderRight", Go("BorderRight", view).GetComponent<RectTransform>());
            Set(rocketPlayer, "_playerBorders", borders);

            var unplugged = Go("Unplugged", seat);
            // The disconnect message is likewise a plain object stored in RocketPlayerMain. It
            // points at Unplugged, a sibling of View under the seat.
            var disconnect = new PlayerDisconnectMessage();
            Set(disconnect, "_disconnectMessage", unplugged);
            Set(disconnect, "_tDisconnectMessage", Text("Text", unplugged));
            return Add<RocketPlayerMain>(seat, "_rocketPlayer", rocketPlayer, "_disconnectMessage", disconnect);
        }

        // A popup for each event kind the seat shows (RocketPlayer.PilotEvent): title and amount.
        private static PlayerPopupController Popups(GameObject view)
        {
            var go = Go("Popups", view);
            var popups = new List<APlayerPopup>();
            // Enum.GetValues yields every declared EGameEventType, so each value gets a popup
            // named after it. All popups share a 3 s show time and a 0.5 s disable time.
            foreach (EGameEventType type in Enum.GetValues(typeof(EGameEventType)))
            {
                var popup = Go(type.ToString(), go);
                popups.Add(Add<PlayerScriptableAnimPopup>(popup, "popupType", type, "tTitle", Text("Title", popup), "tValue", Text("Value", popup),
                    "openAnim", Anim(popup), "closeAnim", Anim(popup), "alphaEffect", popup.AddComponent<CanvasGroup>(), "timeAnim", 3f, "timeDisable", 0.5f));
            }
            return Add<PlayerPopupController>(go, "popups", popups);
        }

        private static RocketPlayerTimer SeatTimer(GameObject view)
        {
            var go = Go("Timer", view);
            var text = Text("Text", go);
            // The one Text child is shared: RocketPlayerTimer gets it as textTimer and so does the
            // SimpleTimer it wraps.
            return Add<RocketPlayerTimer>(go, "textTimer", text, "timer", Timer(go, text), "open", Anim(go), "close", Anim(go),
                "changeState", Anim(go), "bg", go.AddComponent<Image>());
        }

        /// <summary>
        /// With no text given, a Timer text child is created. Format is written to a field or,
        /// failing that, a property of that name.
        /// </summary>
        private static SimpleTimer Timer(GameObject parent, TMPro.TMP_Text text = null) =>
            Add<SimpleTimer>(parent, "textTimer", text ?? Text("Timer", parent), "Format", "{0}");

        private static GameObject Bot(GameObject prefabs)
        {
            var bot = Go("Bot", prefabs);
            Add<RectMoveableComponent>(bot, "_timeAnim", 0.3f);
            // _win and _play each get their own BotColors instance. _iPlace is an Image on the bot
            // itself; _iBg and _iGlow sit on Bg and Glow children.
            Add<BotRocket>(bot, "_win", BotColors(), "_play", BotColors(), "_tStatus", Text("Status", bot), "_tValue", Text("Value", bot),
                "_tName", Text("Name", bot), "_iPlace", bot.AddComponent<Image>(), "_iBg", Go("Bg", bot).AddComponent<Image>(),
                "_iGlow", Go("Glow", bot).AddComponent<Image>());
            return bot;
        }

        private static BotHistoryViewStateCollections BotColors()
        {
            // All five collections are empty instances made in memory by
            // ScriptableObject.CreateInstance. _bg, _place and _glow are three distinct sprite
            // collections.
            var colors = new BotHistoryViewStateCollections();
            foreach (var field in new[] { "_bg", "_place", "_glow" })
                Set(colors, field, ScriptableObject.CreateInstance<PlayerColorSpriteCollection>());
            Set(colors, "_nameColor", ScriptableObject.CreateInstance<PlayerColorCollection>());
            Set(colors, "_titleMaterial", ScriptableObject.CreateInstance<PlayerColorMaterialCollection>());
            return colors;
        }

        private static void Jackpots(GameObject canvas, GameObject prefabs)
        {
            var item = Go("Jackpot", prefabs);
            // Both views are children of the item. The item itself carries the LayoutElement and
            // the Canvas passed as _layoutElement and _sortingGroup.
            Add<JackpotItem>(item, "_simpleView", JackpotView("Simple", item), "_globalView", JackpotView("Global", item),
                "_layoutElement", item.AddComponent<LayoutElement>(), "_sortingGroup", item.AddComponent<Canvas>());

            var bar = Go("JackpotBar", canvas);
            // Spawned items go under the bar itself. Center is an empty RectTransform child passed
            // as _emptySpaceForCenter.
            Add<JackpotBar>(bar, "itemPrefab", item, "parent", bar.transform, "_emptySpaceForCenter", Go("Center", bar).GetComponent<RectTransform>());
        }

        private static JackpotItemView JackpotView(string name, GameObject item)
        {
            var view = Go(name, item);
            // _size is fixed at 200 by 80 for both the Simple and the Global view.
            return Add<JackpotItemView>(view, "_tName", Text("Name", view), "_tValue", Text("Value", view), "_minBet", Text("MinBet", view),
                "_glowAnim", Anim(view), "_size", new Vector2(200, 80));
        }

        private static void Drops(GameObject canvas, GameObject prefabs)
        {
            var vfx = Go("UfoValue", prefabs);
            // _anima and _blowPS sit on the same template object. The pool below gets the
            // UFODropVFX component as its prefab and its own transform as parent.
            Add<UFODropVFX>(vfx, "_valueText", Text("Value", vfx), "_anima", Add<AxScriptableAnim>(vfx), "_blowPS", vfx.AddComponent<ParticleSystem>());
            var pool = Go("UfoValues", canvas);
            Add<UFOVFXPool>(pool, "prefab", vfx.GetComponent<UFODropVFX>(), "parent", pool.transform);

            var ufo = Go("UFO", canvas);
            // UFO is switched off before the canvas is activated, so after Build it stays hidden
            // and its components have not woken. Ray, Stars and Coins sit on the Ship child.
            ufo.SetActive(false);
            var ship = Go("Ship", ufo);
            var drop = Add<UFODrop>(ufo, "ValueText", Text("Value", ufo), "TextFlare", Go("Flare", ufo).transform,
                "RayImage", Go("Ray", ship).AddComponent<Image>(), "StarsPS", Go("Stars", ship).AddComponent<UIParticle>(),
                "CoinsPS", Go("Coins", ship).AddComponent<UIParticle>(), "VFXPool", pool.GetComponent<UFOVFXPool>());
            // The community jackpot view is a separate canvas child that only holds a reference to
            // the UFODrop.
            Add<CommunityJackpotView>("CommunityJackpot", canvas, "UFO", drop);

            var man = Go("Man", prefabs);
            // moveTime 1 and scaleAnimDelay 0.8 are fixed values written into the template. bezier
            // is a Bezier child's transform.
            Add<RocketDrop>(man, "tValue", Text("Value", man), "closeAnim", Anim(man), "rotateAnim", Anim(man), "moveTime", 1f,
                "scaleAnimDelay", 0.8f, "bezier", Go("Bezier", man).transform);
            var player = Go("PlayerMan", prefabs);
            var win = Text("Win", player);
            // tWin is a counter wrapping the Win text. playerIcon, scaledObj and _coinsEffect all
            // belong to PlayerMan itself; the two bezier points are children.
            Add<RocketDropPlayer>(player, "tWin", Add<RocketTextAnimCounterMP>(win.gameObject, "text", win), "playerIcon", player.AddComponent<Image>(),
                "colors", ScriptableObject.CreateInstance<PlayerColorSpriteCollection>(), "scaledObj", player.transform, "bezierR", Go("BezierR", player).transform,
                "bezierL", Go("BezierL", player).transform, "animWinIdle", Anim(player), "rotateAnim", Anim(player),
                "_coinsEffect", player.AddComponent<ParticleSystem>());

            // The four containers and anchors are empty children of Drops, passed as transforms.
            var drops = Go("Drops", canvas);
            // one drop per skin (RocketSkin 0 and 1), the same blank art
            Add<RocketDropSystem>(drops, "botSkins", new[] { man.GetComponent<RocketDrop>(), man.GetComponent<RocketDrop>() },
                "playerSkins", new[] { player.GetComponent<RocketDropPlayer>(), player.GetComponent<RocketDropPlayer>() },
                "manPlayerContainer", Go("Players", drops).transform, "manContainer", Go("Others", drops).transform,
                "manDropPoint", Go("DropPoint", drops).transform, "anchorOtherDrops", Go("OthersAnchor", drops).transform);
        }

        // The operator's messages (model Messages), shown in the Bet phase; Back is shown while there are messages.
        private static void Messages(GameObject canvas)
        {
            var messages = Go("GameMessages", canvas);
            var text = Text("Text", messages);
            // Open and close are two LandeDexGraphicTwoColor components on the same text object,
            // both with onlyAlpha. Open ends at Color.white and close starts from it. The text is
            // wrapped in TextSizeTools, and _enableGo holds the Back child.
            Add<GameMessages>(messages, "_tMessage", Add<TextSizeTools>(text.gameObject, "_text", text),
                "_openAnim", Add<LandeDexGraphicTwoColor>(text.gameObject, "onlyAlpha", true, "colorEnd", Color.white),
                "_closeAnim", Add<LandeDexGraphicTwoColor>(text.gameObject, "onlyAlpha", true, "colorStart", Color.white),
                "_betStateAnim", Anim(messages), "_betStateAnimClose", Anim(messages), "_enableGo", new List<GameObject> { Go("Back", messages) });
        }

        // The skin builder and what it instantiates for skins 0 (rocket) and 1 (football, RocketDropPlayer's footballSkinIndex):
        // the background and the rocket of the Bet phase with its skin builder, blank art with a label naming the part.
        private static void Skins(GameObject canvas, GameObject prefabs)
        {
            var skins = Go("Skins", canvas);
            // The football background is made first because it also needs an Animator child set
            // into _animator before it goes into the array.
            var football = Background<FootBallBackGround>("FootBallBackground", prefabs);
            Set(football, "_animator", Go("Animator", football.gameObject).AddComponent<Animator>());
            // Array order gives the skin index: RocketBackground and the Rocket bet state are
            // entry 0, FootBallBackground and Ball entry 1.
            Add<SkinBuilderManager>(skins, "_backGroundParent", Go("Background", skins).transform, "_rocketBetStateParent", Go("BetState", skins).transform,
                "_mainSkinParent", Go("MainSkin", skins).transform,
                "_backGrounds", new IBackGround[] { Background<RocketBackGround>("RocketBackground", prefabs), football },
                "_rocketBetStates", new[] { BetState("Rocket", prefabs), BetState("Ball", prefabs) });
        }

        private static T Background<T>(string name, GameObject prefabs) where T : BackGroundBase
        {
            var go = Go(name, prefabs);
            Label("Name", go, name);
            // _prefab points at the object itself, a template under the inactive Prefabs root. The
            // Name label shows the given name, e.g. "RocketBackground", and the animation duration
            // is 1 s.
            return Add<T>(go, "_prefab", go, "_durationBackGroundAnimation", 1f);
        }

        private static RocketBetState BetState(string name, GameObject prefabs)
        {
            // For name "Ball" this makes BallBetState with Container/Rocket/Skin inside, and
            // SkinBuilder below adds a separate BallSkin template under Prefabs.
            var go = Go(name + "BetState", prefabs);
            var container = Go("Container", go);
            var rocket = Go("Rocket", container);
            Label("Name", rocket, name);
            // One builder is on the Skin child inside the rocket and one on a standalone template.
            // Both fields receive GameObjects, not the builder components.
            return Add<RocketBetState>(go, "rocket", rocket.GetComponent<RectTransform>(), "container", container,
                "_iSkinBuilderContainer", SkinBuilder(Go("Skin", rocket)), "_iSkinBuilderPrefabPrefab", SkinBuilder(Go(name + "Skin", prefabs)));
        }

        private static GameObject SkinBuilder(GameObject go)
        {
            // The data carries an empty _componentElements list, so each builder has no skin
            // parts.
            var data = new RocketComponentsData();
            Set(data, "_componentElements", new List<ComponentElements>());
            Add<RocketSkinBuilder>(go, "_skinComponentsData", data);
            return go;
        }
    }
}
