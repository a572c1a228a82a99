/*
 * Main turns the arguments into a scene name, a data folder, a game type and leftover flags,
 * copies the shipped data, registers every scene builder and loads the chosen scene. After that, a
 * background thread reads stdin into a queue while Run steps frames on the main thread. The reader
 * thread and Run share only the concurrent queue and the volatile end flag. Run parses a new line
 * only when no step or wait is pending, and runs at most one queued step before each frame, so a
 * press and its release fall on separate frames.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using SolreTec;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Start
{
    // Unity's host part: loads a scene by name, runs frames in real time, turns stdin lines into input, prints the screen.
    public static class Program
    {
        /// <summary>
        /// Target length of one loop pass; Run sleeps away whatever part of it the frame did not
        /// use, so frames run no faster than about 30 a second.
        /// </summary>
        private const float FrameTime = 1f / 30f;

        private static readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();
        /// <summary>
        /// Set by the reader thread only after its last Enqueue, so once Run sees it true the queue
        /// already holds every line that will ever arrive.
        /// </summary>
        private static volatile bool _inputEnded;

        public static int Main(string[] args)
        {
            // With no arguments, or with an option first, Boot becomes the scene: ["--data=x"]
            // turns into ["Boot", "--data=x"].
            args = args.Length == 0 || args[0].StartsWith("--") ? new[] { "Boot" }.Concat(args).ToArray() : args;
            // An unknown scene stops the start with exit code 1 before any folder, data or scene
            // is touched.
            if (!Scenes.All.ContainsKey(args[0]))
            {
                Console.WriteLine($"usage: start [SCENE] [--data=DIR] [program flags]; scenes: {string.Join(", ", Scenes.All.Keys)}");
                return 1;
            }

            var data = "./data";
            var game = EGameType.Rocket;
            // The flags begin with the process path, as an argv[0] would; the log line below skips
            // it.
            var flags = new List<string> { Environment.GetCommandLineArgs()[0] };
            foreach (var arg in args.Skip(1))
            {
                // A --game= value that does not parse as an EGameType is not dropped; it falls
                // through into the flags.
                if (arg.StartsWith("--data="))
                    data = arg.Substring("--data=".Length);
                else if (arg.StartsWith("--game=") && Enum.TryParse(arg.Substring("--game=".Length), out EGameType type))
                    game = type;
                else
                    flags.Add(arg);
            }

            Directory.CreateDirectory(data);
            Host.DataFolder = Path.GetFullPath(data);
            Host.CommandLine = flags.ToArray();
            // The data is copied before the scene loads, so anything the scene reads under
            // Application.dataPath, such as Text's Texts folder, is already in place.
            InstallData();
            ZalmeNo.Log.Info($"Start: scene {args[0]}, data {Host.DataFolder}, flags [{string.Join(" ", flags.Skip(1))}]");

            Scenes.Register();
            Load(args[0], game);

            // A background thread, so a ReadLine blocked on stdin does not keep the process alive.
            new Thread(ReadInput) { IsBackground = true }.Start();
            Run();
            Environment.Exit(0); // the player ends with its threads (AxTcpClient's reader is a foreground one)
            return 0;
        }

        // The build's game (Cfg.GameCfg.GameType, the game the launch path and the reloads load): the game of the scene
        // given, else the --game= option; then the scene.
        public static void Load(string scene, EGameType game = EGameType.Rocket)
        {
            // The scene's own game wins: "GAME_FruitsSlot --game=Rocket" still sets FruitsSlot,
            // while "Boot --game=FruitsSlot" sets FruitsSlot from the option.
            ZalmeNo.Cfg.GameCfg.GameType = Scenes.Games.TryGetValue(scene, out var type) ? type : game;
            SceneManager.LoadScene(scene);
        }

        // Puts the build's Game_Data (shipped beside the start) into Application.dataPath, as a player build has it.
        public static void InstallData()
        {
            var from = Path.Combine(AppContext.BaseDirectory, "Game_Data");
            // Every file under Game_Data is copied, keeping its relative path and overwriting any
            // existing copy. Directory.GetFiles throws if no Game_Data folder sits beside the
            // executable.
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var to = Path.Combine(Application.dataPath, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
        }

        private static void ReadInput()
        {
            string line;
            // ReadLine returns null at end of input, which ends the loop; lines are queued
            // untrimmed, and Run trims them.
            while ((line = Console.In.ReadLine()) != null)
                _lines.Enqueue(line);
            _inputEnded = true;
        }

        private static void Run()
        {
            var steps = new Queue<Action>();
            var waitLeft = 0.0;
            var clock = Stopwatch.StartNew();
            var last = clock.Elapsed.TotalSeconds;

            while (!Host.QuitRequested)
            {
                // New lines are parsed only while nothing is pending, so after "wait 2" the
                // following lines wait about two seconds of frame time.
                while (steps.Count == 0 && waitLeft <= 0)
                {
                    // The flag is read before the dequeue. If it were read after a failed dequeue,
                    // the reader could enqueue a last line and set the flag in between, and Run
                    // would return with that line unread.
                    var ended = _inputEnded;
                    if (!_lines.TryDequeue(out var line))
                    {
                        if (ended)
                            return;
                        // No line yet: the loop carries on running frames and checks again next
                        // pass.
                        break;
                    }
                    if (!Parse(line.Trim(), steps, ref waitLeft))
                        return;
                }

                // At most one step runs before each frame.
                if (steps.Count > 0)
                    steps.Dequeue()();

                var now = clock.Elapsed.TotalSeconds;
                // dt is clamped to a third of a second, so a 2 s stall advances the game by only
                // 0.333 s.
                var dt = (float)Math.Min(now - last, 1.0 / 3);
                last = now;
                try
                {
                    // A failing frame is printed and the loop continues with the next one.
                    Host.Frame(dt);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"start: frame error: {e}");
                }
                // The wait counts down in clamped game time, so after a stall it lasts longer in
                // wall time.
                waitLeft -= dt;

                // Sleep covers the rest of the frame: a frame that took 0.01 s leaves about 0.023
                // s of sleep.
                var sleep = FrameTime - (clock.Elapsed.TotalSeconds - now);
                if (sleep > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(sleep));
            }
        }

        // Turns one input line into per-frame steps (or a wait); false ends the run.
        private static bool Parse(string line, Queue<Action> steps, ref double waitLeft)
        {
            // Blank lines and lines starting with # are ignored.
            if (line.Length == 0 || line.StartsWith("#"))
                return true;

            // The line has already been trimmed, so a non-empty line always yields a first part.
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (parts[0])
            {
                case "quit":
                    return false;
                // Runs at parse time rather than as a step. Lines are parsed only with no step
                // pending, so it shows the state after all earlier input.
                case "screen":
                    PrintScreen();
                    return true;
                case "click" when parts.Length > 1:
                    // Substring(6) drops "click ", so the target may contain spaces: "click Play
                    // Button" asks for "Play Button".
                    steps.Enqueue(() => { if (!SystemScenes.Click(line.Substring(6).Trim())) Console.WriteLine($"start: nothing to {line}"); });
                    return true;
                case "type" when parts.Length > 2:
                    // The first word is the target and the rest is re-joined with single spaces:
                    // "type Name  a  b" types "a b".
                    steps.Enqueue(() => { if (!SystemScenes.Type(parts[1], string.Join(' ', parts.Skip(2)))) Console.WriteLine($"start: nothing to {line}"); });
                    return true;
                // The wait takes exactly one number in invariant format, such as "wait 1.5". Any
                // other form falls to the key parsing below and is reported as unknown.
                case "wait" when parts.Length == 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                    waitLeft = seconds;
                    return true;
                case "lmb":
                case "rmb":
                    // lmb is button 0 and rmb is button 1; the press and the release are queued as
                    // two steps, one per frame.
                    var button = parts[0] == "lmb" ? 0 : 1;
                    steps.Enqueue(() => Host.SetMouseButton(button, true));
                    steps.Enqueue(() => Host.SetMouseButton(button, false));
                    return true;
                case "wheelup":
                case "wheeldown":
                    // One wheel notch, then a zero scroll on the next frame, so the scroll does
                    // not repeat.
                    var delta = new Vector2(0, parts[0] == "wheelup" ? 1 : -1);
                    steps.Enqueue(() => Host.SetScroll(delta));
                    steps.Enqueue(() => Host.SetScroll(Vector2.zero));
                    return true;
            }

            var shift = line.StartsWith("shift+");
            var name = shift ? line.Substring("shift+".Length) : line;
            // Enum.TryParse also accepts numeric strings, so plain integers are rejected here; "5"
            // is not taken as KeyCode value 5.
            if (parts.Length == 1 && Enum.TryParse(name, out KeyCode key) && !int.TryParse(name, out _))
            {
                // Shift goes down before the key in the first step and comes up after it in the
                // second.
                steps.Enqueue(() =>
                {
                    if (shift)
                        Host.SetKey(KeyCode.LeftShift, true);
                    Host.SetKey(key, true);
                });
                steps.Enqueue(() =>
                {
                    Host.SetKey(key, false);
                    if (shift)
                        Host.SetKey(KeyCode.LeftShift, false);
                });
                return true;
            }

            // Unrecognised input is reported and the run continues.
            Console.WriteLine($"start: unknown input '{line}' skipped");
            return true;
        }

        public static void PrintScreen()
        {
            Console.WriteLine($"--- screen at {Time.time:F1}s");
            // ToList takes a snapshot of the roots before the walk.
            foreach (var root in Host.Roots.ToList())
                PrintTexts(root.transform, root.name);
            Console.WriteLine("---");
        }

        private static void PrintTexts(Transform tr, string path)
        {
            var go = tr.gameObject;
            // An inactive object hides its whole subtree.
            if (!go.activeInHierarchy)
                return;

            // Both TextMeshPro and legacy UI texts are printed, but only from enabled components.
            foreach (var text in tr.GetComponents<TMPro.TMP_Text>())
                if (text.enabled)
                    Console.WriteLine($"{path}: {Line(text.text)}");
            foreach (var text in tr.GetComponents<UnityEngine.UI.Text>())
                if (text.enabled)
                    Console.WriteLine($"{path}: {Line(text.text)}");

            // Counts siblings by name so that repeats get an index: three children named Jackpot
            // print as Jackpot, Jackpot[1] and Jackpot[2].
            var names = new Dictionary<string, int>();
            for (var i = 0; i < tr.childCount; i++)
            {
                var child = tr.GetChild(i);
                names.TryGetValue(child.name, out var n);
                names[child.name] = n + 1;
                PrintTexts(child, $"{path}/{child.name}{(n > 0 ? $"[{n}]" : "")}");
            }
        }

        /// <summary>
        /// Newlines are escaped so that each text stays on one output line; a null text prints as
        /// empty.
        /// </summary>
        private static string Line(string text) => (text ?? "").Replace("\n", "\\n");
    }
}
