using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests {

    /// <summary>
    /// Starts the game as the host does, on a data folder of its own, and plays host commands.
    /// </summary>
    public class Player {

        public readonly string DataPath;

        /// <summary>The game's static fields as a new process has them, restored before each start.</summary>
        static readonly List<(FieldInfo, object)> FirstStatics = typeof(GameScene).Assembly.GetTypes()
            .Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, f.GetValue(null))).ToList();

        public Player(string dataPath = null) {
            DataPath = dataPath ?? Directory.CreateTempSubdirectory("game-test").FullName;
            Engine.Reset();
            foreach (var (field, value) in FirstStatics) field.SetValue(null, value);
            UnityEngine.Random.InitState(1);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
            Host.Program.Boot();
        }

        /// <summary>Runs host commands, one a line, and returns what `show` prints at the end.</summary>
        public string Play(params string[] commands) {
            foreach (string command in commands) Host.Program.Execute(command);
            return Host.Program.Show();
        }

        /// <summary>A start on a data folder whose saved progress was first changed as given.</summary>
        public static Player With(Action<GameDb> progress) {
            Player first = new Player();
            progress(TechMgr.Datastore.GameDb);
            first.Quit();
            return new Player(first.DataPath);
        }

        /// <summary>How many times the game printed this line.</summary>
        public static int Printed(string line) {
            return Engine.Records.FindAll(r => r == line).Count;
        }

        public void Quit() {
            Host.Program.Send("OnApplicationQuit");
        }
    }
}
