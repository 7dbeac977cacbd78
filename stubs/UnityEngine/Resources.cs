// Stand-in for UnityEngine.Resources: views are built by Headless.ViewLoader.
namespace UnityEngine {
    public static class Resources {
        public static Object Load(string path) { return Headless.ViewLoader.Load(path); }
    }
}
