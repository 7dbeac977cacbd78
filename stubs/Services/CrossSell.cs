// Stand-in for the cross-promotion service: records the full-screen ad it would show.
using Headless;

namespace TechMgr.Utility {

    public class CrossSell {

        public static void ShowFullAd() {
            Engine.Record("ad: cross-sell");
        }
    }
}
