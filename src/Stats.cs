using UnityEngine;

namespace TechMgr {

    /// <summary>
    /// App statistics: db.appTimeInSeconds is how long the app has been running.
    /// </summary>
    public class Stats {

        public static Stats db = new Stats();

        public float appTimeInSeconds {
            get { return Time.time; }
        }
    }
}
