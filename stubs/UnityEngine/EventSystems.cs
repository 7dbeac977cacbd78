// Stand-in for UnityEngine.EventSystems: UIBehaviour and EventTrigger (clicks come from Headless.Engine.Click).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems {
    public abstract class UIBehaviour : MonoBehaviour { }

    public class BaseEventData {
        internal BaseEventData() { }
    }

    /// <summary>
    /// Only five of Unity's trigger types, which go on with drag, drop, scroll and more.
    /// </summary>
    public enum EventTriggerType { PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4 }

    public class EventTrigger : MonoBehaviour {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        [Serializable]
        public class Entry {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers { get; set; } = new List<Entry>();
    }
}
