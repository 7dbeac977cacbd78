// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent with runtime and persistent (view-wired) listeners.
using System;
using System.Collections.Generic;
using System.Reflection;
using Headless;

namespace UnityEngine.Events {
    /// <summary>
    /// Only the zero- and one-argument forms, while Unity also has UnityAction with up to four
    /// arguments.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    // A listener wired in a view: a method on a target object, with an optional constant argument.
    internal sealed class PersistentCall {
        internal Object target;
        internal string method;
        internal bool hasArg;
        internal object arg;

        internal void Invoke(object eventArg) {
            if (!Object.Alive(target)) return;
            foreach (var m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                if (m.Name != method) continue;
                var ps = m.GetParameters();
                if (hasArg && ps.Length == 1) {
                    Engine.Invoke(m, target, new[] { Convert.ChangeType(arg, ps[0].ParameterType) });
                    return;
                }
                if (!hasArg && ps.Length == 0) { Engine.Invoke(m, target, null); return; }
                if (!hasArg && ps.Length == 1 && eventArg != null && ps[0].ParameterType.IsInstanceOfType(eventArg)) {
                    Engine.Invoke(m, target, new[] { eventArg });
                    return;
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }
    }

    public abstract class UnityEventBase {
        internal List<PersistentCall> persistent = new List<PersistentCall>();

        internal void InvokePersistent(object eventArg) {
            foreach (var call in persistent.ToArray()) call.Invoke(eventArg);
        }

        // Copy for Instantiate: persistent listeners are remapped, runtime listeners are not copied.
        internal UnityEventBase CloneWith(Func<Object, Object> map) {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (var call in persistent)
                copy.persistent.Add(new PersistentCall { target = map(call.target), method = call.method, hasArg = call.hasArg, arg = call.arg });
            return copy;
        }
    }

    /// <summary>
    /// Listeners can only be added here, while Unity's UnityEvent also offers RemoveListener and
    /// RemoveAllListeners.
    /// </summary>
    public class UnityEvent : UnityEventBase {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() {
            InvokePersistent(null);
            foreach (var l in listeners.ToArray()) l();
        }
    }

    public class UnityEvent<T0> : UnityEventBase {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) {
            InvokePersistent(arg0);
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}
