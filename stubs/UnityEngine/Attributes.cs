// Stand-in for the UnityEngine attributes src/ uses (no effect here).
using System;

namespace UnityEngine {
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute {
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.SceneManagement {
    // src/ only has `using UnityEngine.SceneManagement;`; this keeps the namespace alive.
    internal static class SceneManagementPlaceholder { }
}
