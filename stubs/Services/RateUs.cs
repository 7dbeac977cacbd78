// Stand-in for the app store's rating prompt: records that it was asked for.
using Headless;

namespace TechMgr {

    public class RateUs {

        public static void ShowRateUs() {
            Engine.Record("rate us: store rating prompt");
        }
    }
}
