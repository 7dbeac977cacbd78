// Stand-in for UnityEngine's coroutine handle and yield instructions (the timer lives in each Coroutine).
using System.Collections;

namespace UnityEngine {
    public sealed class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }

    public sealed class Coroutine {
        internal enum Wait { NextFrame, Seconds, EndOfFrame }
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal Wait wait;
        internal float resumeAt;
        internal int yieldFrame;
        internal Coroutine() { }
    }
}
