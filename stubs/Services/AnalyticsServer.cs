// Stand-in for the analytics server: it keeps every upload it receives.
using System.Collections.Generic;
using Headless;

namespace TechMgr {

    public class AnalyticsServer {

        public static List<string> Received = new List<string>();

        public static void Upload(string json) {
            Received.Add(json);
            Engine.Record("upload: analytics (" + json.Length + " bytes)");
        }
    }
}
