// Stand-in for the debug knob service: it only keeps whether the knob is on.
namespace TechMgr {

    public class Backdoor {

        public static bool KnobEnabled;

        public static void EnableKnob() {
            KnobEnabled = true;
        }

        public static void DisableKnob() {
            KnobEnabled = false;
        }
    }
}
