// Stand-in for the OS share sheet: records what would be shared.
using Headless;

namespace TechMgr {

    public class NativeHelper {

        public static void ShareCustomImage(string text, string url, string imagePath) {
            Engine.Record("share: \"" + text + "\" " + url + " " + imagePath);
        }
    }
}
