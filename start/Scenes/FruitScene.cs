/*
 * Builds GAME_FruitsSlot from code. Build makes the roots and adds the game main and its helpers,
 * an optional local server and the device selector. It then fills the canvas with the wheel of 24
 * reel sectors, the loading, info, bet and jackpot views, the win tooltips and the player list.
 * The star pool is built first because the reels and every tooltip take it, and the tooltips come
 * before the seat template, which takes their list. The seat is built under Prefabs and given to
 * PlayerList as its _proto.
 */
using System.Collections.Generic;
using FruitSlots._SRC;
using FruitSlots._SRC.AdBanner;
using FruitSlots._SRC.Data;
using FruitSlots._SRC.Field;
using FruitSlots._SRC.FSM_Fruit;
using FruitSlots._SRC.FSM_PlayerFruit;
using FruitSlots._SRC.Player;
using FruitSlots._SRC.Sectors;
using FruitSlots.InternalFruit;
using FruitSlots.LocalServer;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.SingleGameCommon.Players;
using UnityEngine;
using UnityEngine.UI;
using ZalmeNo;
using ZalmeNo.Games.Common.Tools;
using ZalmeNo.Tools.Anims.VFX;
using ZalmeNo.Tools.TextLang;
using static Start.Kit;

namespace Start
{
    // GAME_FruitsSlot: the game main and its updater, the in-process server, the devices, the wheel, the table views, the
    // seats and the ad banner. Blank texts mark what a picture would show (a selected sector, a lit reel, an open panel)
    // for `screen`.
    public static class FruitScene
    {
        /// <summary>
        /// Five seats: each reel sector gets five place images, and there are five tooltips with
        /// five anchors.
        /// </summary>
        private const int Seats = 5;

        /// <summary>
        /// Eight seat fruits. The index i gives seat sector id i + 1, so Cherry is 1 and Bar is 8,
        /// and win-sum symbol i; the buttons use ids 101, 102 and 120, outside that range.
        /// </summary>
        private static readonly EFruitsType[] SeatFruits =
        {
            EFruitsType.Cherry, EFruitsType.Orange, EFruitsType.Banana, EFruitsType.Bell,
            EFruitsType.Watermelon, EFruitsType.Grapes, EFruitsType.Triple, EFruitsType.Bar,
        };

        public static void Build()
        {
            var prefabs = Root("Prefabs");

            var texts = Root("TextSystem");
            Add<InitTextSystem>(texts);

            var main = Root("FruitSlots");
            Add<FruitSlotMain>(main);
            Add<FruitGameUpdater>(main);
            Add<FruitGameClientRegister>(main);
            Add<RestartEventController>(main);

            var server = Root("LocalServerFruitSlot");
            // The server root is always created and activated, but it holds the local server only
            // when SystemScenes.LocalServer is set.
            if (SystemScenes.LocalServer)
                Add<LocalServerFruitSlot>(server);

            var devices = Root("Devices");
            Add<DevicePlatformSelector>(devices);

            var canvas = Root("Canvas");
            canvas.AddComponent<RectTransform>();
            var stars = Stars(canvas, prefabs);
            Field(canvas, stars);
            Table(canvas);
            var tooltips = Tooltips(canvas, stars);
            // PlayerList shows the NoPlayers text as its _disconnectedAllDevices view and takes
            // the seat built under Prefabs as _proto.
            Add<PlayerList>("PlayerList", canvas, "_disconnectedAllDevices", Text("NoPlayers", canvas).gameObject, "_proto", Seat(prefabs, tooltips));
            SystemScenes.Banner<AdBannerViewFruit>(canvas);

            // Prefabs is left out, so the star and seat templates are not activated here; these
            // roots are turned on only after every field above has been set.
            foreach (var root in new[] { texts, main, server, devices, canvas })
                root.SetActive(true);
        }

        private static ReelsLuckyStarPool Stars(GameObject canvas, GameObject prefabs)
        {
            var star = Go("Star", prefabs);
            // The star template lives under Prefabs, while the pool's parent is the Stars object
            // on the canvas.
            var prefab = Add<ReelsLuckyStar>(star, "_circleImage", star.AddComponent<Image>(), "_animCurve", Curve(0, 1));
            var pool = Go("Stars", canvas);
            return Add<ReelsLuckyStarPool>(pool, "prefab", prefab, "parent", pool.transform);
        }

        private static void Field(GameObject canvas, ReelsLuckyStarPool stars)
        {
            var field = Go("Field", canvas);
            // Ten sector data entries typed with the values 0 to 9; every reel sector shares this
            // one array.
            var data = new ReelSectorData[10];
            for (var i = 0; i < data.Length; i++)
                Set(data[i] = new ReelSectorData(), "_type", (EFruitsType)i);
            // A single empty SectorConfig and a single icon collection, shared by all 24 sectors.
            var config = ScriptableObject.CreateInstance<SectorConfig>();
            var icons = ScriptableObject.CreateInstance<PlayerColorSpriteCollection>();

            // The format {i:00} names the sectors Sector00 to Sector23, which keeps them in order
            // in the screen output.
            var sectors = new ReelSector[24];
            for (var i = 0; i < sectors.Length; i++)
            {
                var go = Go($"Sector{i:00}", field);
                var win = Text("Win", go).gameObject;
                // The Win text stays hidden until a win; the ParticleSystem on the same object is
                // the sector's _winEffect.
                win.SetActive(false);
                var places = new Image[Seats];
                for (var p = 0; p < Seats; p++)
                    places[p] = Image($"Place{p + 1}", go);
                var symbol = Image("Symbol", go);
                var back = Image("Back", go);
                var glow = Image("Glow", go);
                // FieldSector and ReelSector sit on the same object and share its Symbol, Back and
                // Glow images.
                Add<FieldSector>(go, "icon", symbol, "frame", Image("Frame", go), "background", back, "animator", go.AddComponent<Animator>(),
                    "_bgGlow", glow, "sectorConfig", config);
                sectors[i] = Add<ReelSector>(go, "_playerPlaces", places, "_playerBetIcons", icons, "_animLight", Anim(go), "_animIdleLight", Anim(go),
                    "_animWinIdle", Anim(go), "_winEffect", win.AddComponent<ParticleSystem>(), "_back", back, "_backGlow", glow, "_symbolIcon", symbol,
                    "_hardRate", Text("Rate", go), "_luckyText", Text("Lucky", go), "_reelSectorsData", data, "_colorModuleIdleAnim", Colors(Image("Idle", go)));
            }
            // Reels takes all 24 sectors in index order, plus the star pool.
            Add<Reels>(field, "_sectors", sectors, "_stars", stars);
        }

        private static void Table(GameObject canvas)
        {
            var loading = Go("Loading", canvas);
            // The loading screen runs for 2 s along a linear curve from 0 to 1.
            Add<FruitsLoadingScreen>(loading, "time", 2f, "loadingBar", Image("Bar", loading), "loadingAnimationCurve", Curve(0, 1));

            var info = Go("Info", canvas);
            var timer = Go("Timer", info);
            Add<FruitGameInfo>(info, "_infoPanel", Go("InfoPanel", info), "_waitPanel", Go("WaitPanel", info), "_logo", Go("Logo", info),
                "_timer", Text("Text", timer), "_timerContainer", Anim(timer));

            var bet = Text("BetCost", canvas);
            Add<BetTooltip>(bet.gameObject, "betText", bet);

            var jackpots = Go("Jackpots", canvas);
            // The three jackpots share the name Jackpot, so screen prints them as Jackpot,
            // Jackpot[1] and Jackpot[2]; JackpotManager gets them in creation order.
            var controllers = new JackpotController[3];
            for (var i = 0; i < controllers.Length; i++)
            {
                var jackpot = Go("Jackpot", jackpots);
                controllers[i] = Add<JackpotController>(jackpot, "jackpotText", Text("Value", jackpot), "jackpotName", Text("Name", jackpot));
            }
            Add<JackpotManager>(jackpots, "jackpotControllers", controllers);
        }

        // The win tooltips sit outside the seats; each seat takes the one of its index.
        private static TooltipsList Tooltips(GameObject canvas, ReelsLuckyStarPool stars)
        {
            var list = Go("Tooltips", canvas);
            var anchors = new Transform[Seats];
            var tooltips = new TooltipController[Seats];
            for (var i = 0; i < Seats; i++)
            {
                // Anchor i and tooltip i are made in the same pass, so the two arrays line up by
                // seat index.
                anchors[i] = Go("Anchor", list).transform;
                var go = Go($"Tooltip{i + 1}", list);
                var formula = Text("Formula", go);
                // Each tooltip gets two images both named Light, a lightsSprites array of four
                // empty slots, and color modules for its foreground and its formula text.
                tooltips[i] = Add<TooltipController>(go, "rectTransform", go.GetComponent<RectTransform>(), "time", 1f, "formulaText", formula,
                    "scaleCurve", Curve(1, 1), "scaleCurveLight", Curve(1, 1),
                    "startPoint", Go("StartPoint", go).GetComponent<RectTransform>(), "lights", new[] { Image("Light", go), Image("Light", go) },
                    "lightsSprites", new Sprite[4], "lightImage", Image("LightImage", go), "_blackForeground", Colors(Image("Foreground", go)),
                    "_textColor", Colors(formula), "_starPool", stars);
            }
            return Add<TooltipsList>(list, "_anchors", anchors, "_tooltipControllers", tooltips);
        }

        private static FruitsPlayerMain Seat(GameObject prefabs, TooltipsList tooltips)
        {
            var seat = Go("Player", prefabs);
            // The player's view with its texts, counters and a hidden Error panel, which Toggle
            // shows as the _errorPopup.
            var view = Go("View", seat);
            var error = Go("Error", view);
            error.SetActive(false);
            Add<FruitPlayer>(view, "idText", Text("Id", view), "_balance", Digital("Balance", view), "_balanceReal", Text("BalanceReal", view),
                "_errorPopup", Toggle(view, error), "_tError", Text("Text", error), "_tTotalBet", Digital("TotalBet", view));

            var sectors = Go("Sectors", seat);
            for (var i = 0; i < SeatFruits.Length; i++)
            {
                // Each fruit sector has its own hidden Selected mark, and FruitPlayerSectorBet
                // gets the selector that shows it.
                var go = Sector(SeatFruits[i].ToString(), sectors, out var selector);
                Add<FruitPlayerSectorBet>(go, "_sectorId", i + 1, "_selectorEnable", selector, "_activeAnim", Anim(go), "_winAnim", Anim(go),
                    "_winEffect", go.AddComponent<ParticleSystem>());
                var count = Text("Count", go);
                // The count text sits on its own child, with an animation for value changes.
                Add<FruitPlayerSectorBetCount>(count.gameObject, "_fruitsType", SeatFruits[i], "_changeValueAnim", Anim(count.gameObject), "_valueText", count);
            }
            // Clear, Play and Cancel are built like fruit sectors but with ids 101, 102 and 120.
            Button<FruitPlayerSectorButton>("Clear", sectors, 101);
            var play = Button<FruitPlayerSectorButtonPlay>("Play", sectors, 102);
            // The Play button's extra fields are set after Button has added its component.
            Set(play, "_glowAnim", Anim(play.gameObject));
            Set(play, "_containerTextStandard", Go("Standard", play.gameObject).transform);
            Set(play, "_containerTextReadyBets", Go("ReadyBets", play.gameObject).transform);
            Set(play, "_text", Go("Label", play.gameObject).transform);
            Button<FruitPlayerSectorButton>("Cancel", sectors, 120);

            var wait = Go("WaitPlate", seat);
            var plate = Go("Plate", wait);
            // The Plate, with its Wait and Ready texts, stays hidden until _showAnim shows it.
            plate.SetActive(false);
            Add<PlayerWaitPlate>(wait, "_showAnim", Toggle(wait, plate), "_waitText", Text("Wait", plate), "_readyText", Text("Ready", plate),
                "_cancelButton", Text("CancelButton", wait).gameObject);

            var win = Go("Win", seat);
            // a sum for each fruit (Symbol = its seat sector - 1), blank until a win plays it
            var sums = new List<FruitWinSectorSum>();
            for (var i = 0; i < SeatFruits.Length; i++)
            {
                var sum = Text(SeatFruits[i].ToString(), win);
                // Each sum text gets a scale animation, a two-colour move and its symbol index i.
                sums.Add(Add<FruitWinSectorSum>(sum.gameObject, "_scale", Anim(sum.gameObject), "_move", Add<LandeDexGraphicTwoColor>(sum.gameObject),
                    "_text", sum, "_symbol", i));
            }
            Add<FruitPlayerWin>(win, "_faderAnim", Anim(win), "_winSumAnim", Anim(win), "_winSum", Text("Sum", win), "_sumSectorsData", sums,
                "_coinsEffect", win.AddComponent<ParticleSystem>());

            var status = Go("Status", seat);
            var kinds = new[] { EFruitPlayerStatus.Ready, EFruitPlayerStatus.Wait, EFruitPlayerStatus.Play, EFruitPlayerStatus.Win, EFruitPlayerStatus.Lose };
            // _items gets one entry per status kind; the loop below gives each entry its own
            // panel.
            var items = Fill(Add<FruitPlayerStatus>(status, "_alpha", status.AddComponent<CanvasGroup>(),
                "_openAnim", Curve(0, 1), "_closeAnim", Curve(1, 0)), "_items", kinds.Length);
            for (var i = 0; i < kinds.Length; i++)
            {
                var panel = Text(kinds[i].ToString(), status).gameObject;
                panel.SetActive(false);
                // Each entry answers to a single status, and its panel is named after that status
                // and starts hidden.
                Set(items[i], "types", new List<EFruitPlayerStatus> { kinds[i] });
                Set(items[i], "panel", panel);
                Set(items[i], "image", Image("Back", panel));
                Set(items[i], "anim", Anim(panel));
            }

            var unplugged = Go("Unplugged", seat);
            // The disconnect message is created with new and filled with Set instead of being
            // added to a GameObject; its Unplugged object and text are what it drives.
            var disconnect = new PlayerDisconnectMessage();
            Set(disconnect, "_disconnectMessage", unplugged);
            Set(disconnect, "_tDisconnectMessage", Text("Text", unplugged));
            // FruitsPlayerMain sits on the seat root. Every seat built from this template shares
            // the same tooltips list.
            return Add<FruitsPlayerMain>(seat, "winTarget", Go("WinTarget", seat).GetComponent<RectTransform>(), "_tooltipsList", tooltips,
                "_disconnectMessage", disconnect);
        }

        // A seat sector with a blank "Selected" mark that its selector shows.
        private static GameObject Sector(string name, GameObject parent, out LandeDex selector)
        {
            // The Selected mark starts hidden, and the returned selector is what shows it.
            var go = Go(name, parent);
            var mark = Text("Selected", go).gameObject;
            mark.SetActive(false);
            selector = Toggle(go, mark);
            return go;
        }

        private static T Button<T>(string name, GameObject parent, int id) where T : FruitPlayerSectorButton
        {
            // A button reuses the sector layout, so it also has a hidden Selected mark.
            var go = Sector(name, parent, out var selector);
            return Add<T>(go, "_sectorId", id, "_selectorEnable", selector, "_clickAnim", Anim(go), "_activeAnim", Anim(go), "_disableObj", Anim(go));
        }

        // An animation that shows target while it plays and hides it when stopped.
        private static LandeDex Toggle(GameObject holder, GameObject target) =>
            Add<LandeDexGameObjects>(holder, "_gameObjects", new[] { target }, "playOnEnable", false);

        private static DigitalText Digital(string name, GameObject parent)
        {
            var go = Go(name, parent);
            // A digital counter has a front text and a back text, each on its own child.
            return Add<DigitalText>(go, "_text", Text("Text", go), "_textBack", Text("Back", go));
        }

        /// <summary>
        /// A straight line from (0, from) to (1, to); Curve(1, 1) holds at 1 throughout.
        /// </summary>
        private static AnimationCurve Curve(float from, float to) => AnimationCurve.Linear(0, from, 1, to);

        /// <summary>
        /// Each call makes a new child, so repeated names give sibling objects with the same name.
        /// </summary>
        private static Image Image(string name, GameObject parent) => Go(name, parent).AddComponent<Image>();

        private static ColorModule Colors(Graphic graphic)
        {
            // A ColorSetterGraphic goes on the graphic's object before the ColorModule is added
            // there.
            graphic.gameObject.AddComponent<ColorSetterGraphic>();
            return Add<ColorModule>(graphic.gameObject);
        }
    }
}
