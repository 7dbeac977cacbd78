// The host: plays Unity's part for the game. It creates what the main scene holds, runs the frame
// loop, reads a player's commands from standard input and prints what happens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Headless;
using UnityEngine;
using UnityEngine.UI;

namespace Host {

    public static class Program {

        public static bool Quit;

        public static void Main() {
            // Every message the engine records is printed as it happens, so the output mixes it
            // with the echoed commands.
            Engine.Recorded += Console.WriteLine;
            Boot();
            string line;
            // The loop ends when standard input runs out or when a command has set Quit.
            while (!Quit && (line = Console.ReadLine()) != null) {
                // Blank lines and lines starting with # are skipped without an echo, so a command
                // script can carry its own comments.
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                // A failing command prints only its message, and the loop goes on with the next
                // line.
                try {
                    Execute(line);
                } catch (Exception e) {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            // Runs after the loop on end of input as well as on quit. GameMgr.OnApplicationQuit
            // then saves the progress.
            Send("OnApplicationQuit");
        }

        /// <summary>Creates the main scene: GameMgr, Tuner, Scenes, the camera and the sound manager.</summary>
        public static void Boot() {
            // A numeric GAME_SEED fixes Unity's random draws, so a script replays the same cup
            // places and rolls. A non-numeric value makes int.Parse throw before anything is
            // created.
            string seed = Environment.GetEnvironmentVariable("GAME_SEED");
            if (!string.IsNullOrEmpty(seed)) UnityEngine.Random.InitState(int.Parse(seed));
            // Instantiates the Main prefab, then steps the engine once before the first command is
            // read.
            UnityEngine.Object.Instantiate(Resources.Load("Main"));
            Engine.Step();
        }

        public static void Execute(string line) {
            // Main never passes a blank line, so words holds at least one entry. The second word,
            // if there is one, is the argument.
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string arg = words.Length > 1 ? words[1] : "";
            switch (words[0]) {
                case "wait":
                    // The invariant culture makes "wait 0.5" read as half a second under any
                    // locale.
                    Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    // Clicks the first active object whose name matches exactly. An object under
                    // an inactive parent does not count as active.
                    Engine.Click(Find(arg) ?? throw new Exception("no active object named " + arg));
                    Engine.Step();
                    break;
                case "key":
                    // Every key command presses Escape, whatever argument follows it.
                    Engine.PressKey(KeyCode.Escape);
                    Engine.Step();
                    break;
                case "swipe":
                    // "swipe left" starts at 90% of the width and ends at 10%, and any other
                    // argument does the reverse. With a width of 1080, left runs from 972 to 108
                    // along the middle row.
                    float from = arg == "left" ? Screen.width * 0.9f : Screen.width * 0.1f;
                    // The Began and Ended touches are given in separate steps.
                    Engine.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(from, Screen.height / 2) });
                    Engine.Step();
                    Engine.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(Screen.width - from, Screen.height / 2) });
                    Engine.Step();
                    break;
                case "hit":
                case "enter":
                    GameObject ball = Tagged("GlassBall").FirstOrDefault() ?? throw new Exception("no ball");
                    // The optional third word counts targets from the bottom. For example, "hit
                    // CupButtom 1" takes the second lowest, and the default is 0.
                    int k = words.Length > 2 ? int.Parse(words[2]) : 0;
                    GameObject target = Tagged(arg).ElementAtOrDefault(k) ?? throw new Exception("no active object tagged " + arg + " #" + k);
                    // hit reports a collision and enter a trigger contact, both coming from the
                    // lowest active GlassBall.
                    if (words[0] == "hit") Engine.Collide(ball, target);
                    else Engine.Trigger(ball, target);
                    Engine.Step();
                    break;
                case "show":
                    Console.WriteLine(Show());
                    break;
                default:
                    throw new Exception("unknown command " + words[0]);
            }
            // This is checked after every command, so a recorded quit from any screen ends the
            // loop.
            if (Engine.Records.Contains("quit")) Quit = true;
        }

        /// <summary>The screen as text: where the player is, the texts shown, the open panels, the progress.</summary>
        public static string Show() {
            var lines = new List<string>();
            GameScene scene = UnityEngine.Object.FindObjectOfType<GameScene>();
            if (scene != null) lines.Add("SceneStatus: " + scene.SceneStatus + (GameScene.isInLevelMode ? "" : " (endless)"));
            foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
                if (!string.IsNullOrEmpty(text.text)) lines.Add("text " + text.gameObject.name + ": " + text.text.Replace("\n", " / "));
            var panels = new List<string>();
            if (scene != null) {
                Panel(panels, "map", scene.LevelMenuBoard);
                Panel(panels, "level", scene.UIObjects);
            }
            if (NoBlurCanvus.instance != null) {
                NoBlurCanvus n = NoBlurCanvus.instance;
                Panel(panels, "title", n.TitleText[0]);
                Panel(panels, "locked map", n.BlockLock);
                Panel(panels, "bartender pop-up", n.JohnGroup);
                Panel(panels, "page pop-up", n.FBGroup);
                Panel(panels, "revive offer", n.ReviveGroup);
                Panel(panels, "postcard", n.PostCard);
            }
            if (OptionBoard.instance != null) {
                Panel(panels, "option board", OptionBoard.instance.TheBoard);
                Panel(panels, "credits", OptionBoard.instance.CreditsPanel);
            }
            if (LiqueurCollection.instance != null) Panel(panels, "collection", LiqueurCollection.instance.CollectionBoard);
            HomeScene home = UnityEngine.Object.FindObjectOfType<HomeScene>();
            if (home != null) Panel(panels, "home", home.m_canvas);
            lines.Add("panels: " + string.Join(", ", panels));
            // The progress line reads the GameDb that Datastore.Load filled when GameMgr woke.
            GameDb db = TechMgr.Datastore.GameDb;
            lines.Add("progress: level " + db.GameLevel + ", unlocked " + db.UnlockedLevel + ", map " + db.targetMapID
                + ", cocktails [" + string.Join(",", db.LiqueurOpen) + "], endless best " + db.endlessHighestScore);
            AudioMgr audio = GameMgr.Instance.Audios;
            // When no music plays, the clip name is printed as none, but both volumes are still
            // printed.
            lines.Add("music: " + (audio.BgmSource.isPlaying ? audio.BgmSource.clip.name : "none")
                + " (volume " + audio.BgmSource.volume + "), effects volume " + audio.SfxSource.volume);
            return string.Join("\n", lines);
        }

        /// <summary>
        /// A panel is listed only if it and all its parents are active and neither its x nor its y
        /// scale is zero, because the game also hides objects by scaling them to zero.
        /// </summary>
        static void Panel(List<string> panels, string name, GameObject go) {
            if (go != null && Active(go) && go.transform.localScale.x != 0 && go.transform.localScale.y != 0) panels.Add(name);
        }

        /// <summary>
        /// Walks up through the parents, so an object under an inactive parent counts as inactive
        /// even when its own activeSelf is set.
        /// </summary>
        static bool Active(GameObject go) {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (!t.gameObject.activeSelf) return false;
            return true;
        }

        static GameObject Find(string name) {
            return Engine.AllObjects().FirstOrDefault(go => go.name == name && Active(go));
        }

        /// <summary>Active objects with the tag, from the bottom of the screen up.</summary>
        static IEnumerable<GameObject> Tagged(string tag) {
            // Sorted by world y, so element 0 is the lowest on screen.
            return Engine.AllObjects().Where(go => go.tag == tag && Active(go)).OrderBy(go => go.transform.position.y);
        }

        /// <summary>Sends a Unity message, such as OnApplicationQuit, to every behaviour.</summary>
        public static void Send(string message) {
            foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) {
                // Both public and private instance methods are found, but only a parameterless one
                // is called. A message that takes arguments, such as OnApplicationPause(bool), is
                // therefore skipped.
                MethodInfo m = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null && m.GetParameters().Length == 0) m.Invoke(mb, null);
            }
        }
    }
}
