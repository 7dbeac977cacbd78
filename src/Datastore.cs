using System.IO;
using LitJson;
using UnityEngine;

namespace TechMgr {

    /// <summary>
    /// Keeps the player's GameDb in a JSON file under persistentDataPath: Load reads it, or starts
    /// from the defaults on a first run; Save writes it back.
    /// </summary>
    public class Datastore {

        public static GameDb GameDb;

        static string FilePath {
            get { return Path.Combine(Application.persistentDataPath, "GameDb.json"); }
        }

        public static void Load() {
            GameDb = File.Exists(FilePath) ? JsonMapper.ToObject<GameDb>(File.ReadAllText(FilePath)) : new GameDb();
        }

        public static void Save() {
            File.WriteAllText(FilePath, JsonMapper.ToJson(GameDb));
            Debug.Log("save: " + FilePath);
        }
    }
}
