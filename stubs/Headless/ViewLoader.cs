// Resources.Load for the headless engine: builds view files (src/Resources/<path>.json) into inactive template trees.
//
// Format (System.Text.Json; comments and trailing commas allowed):
//   Node = { "name": "Obj", "tag": "Untagged", "active": true, "pos": [x,y,z], "scale": [x,y,z], "rot": [x,y,z],
//            "size": [w,h], "components": [Component...], "children": [Node...] }
//        | { "include": "Prefabs/Parts/X", "name"?, "tag"?, "active"?, "pos"?, "scale"?, "rot"?, "size"? }
//            (the root node of that file, built here; the listed keys override it)
//   Component = { "type": "ShortTypeName", "enabled": true, "<field or settable property>": value, ... }
// Values follow the member's type: numbers, bools, strings, enums by name; [x,y(,z)] vectors; [r,g,b(,a)] colours;
// JSON arrays for arrays and lists; JSON objects for [Serializable] classes. References (GameObject, Transform,
// components) are paths "A/B" from the root of the file they are written in ("." = that root, "/A/B" = from the top
// of the whole tree) or "@Other/View" (that view's template); a Component reference takes that component on the
// target (engine components are added if missing). Asset fields (Sprite, AudioClip, ...) take a name. UnityEvents
// (Button "onClick") and EventTrigger entries ("pointerDown", ...) take ["Path:Type.Method", "Path:Type.Method(3)"].
// Placeholders: an unset public GameObject/Component field gets a blank child named after the field (an array given
// as a number N gets N children "<field>0".."<field>N-1"); unset asset fields get a blank asset named after the field;
// unset arrays and lists become empty, unset strings "". Members given as null stay null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace Headless {
    internal static class ViewLoader {
        static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly Dictionary<(Type, string), Object> assets = new Dictionary<(Type, string), Object>();
        static readonly string[] nodeKeys = { "name", "tag", "active", "pos", "scale", "rot", "size", "components", "children", "include" };
        static readonly Type[] assetTypes = { typeof(Sprite), typeof(AudioClip), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(PhysicsMaterial2D), typeof(Shader) };
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static void ClearCache() { cache.Clear(); assets.Clear(); }

        // The cached template for a view, or null if there is no such file.
        internal static GameObject Load(string path) {
            // Unity's Resources.Load reads imported assets; this one builds the view from a JSON
            // file in the Resources folder next to the running program.
            if (cache.TryGetValue(path, out var done)) return done;
            var file = FileOf(path);
            if (!File.Exists(file)) return null;
            var build = new Build(path);
            var root = build.Node(ParseFile(path), null, path, null);
            cache[path] = root;   // before fields, so views may refer to each other
            build.Finish();
            return root;
        }

        static string FileOf(string path) { return Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json"); }

        static JsonElement ParseFile(string path) {
            var file = FileOf(path);
            if (!File.Exists(file)) throw new FileNotFoundException("view not found: " + path, file);
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using (var doc = JsonDocument.Parse(File.ReadAllText(file), options)) return doc.RootElement.Clone();
        }

        static Type ComponentType(string name) {
            if (types.TryGetValue(name, out var t)) return t;
            t = SearchType(name);
            if (t == null && !referencesLoaded) { LoadReferences(); t = SearchType(name); }
            return types[name] = t;
        }

        // The game assembly may not be loaded yet when the host loads its first view.
        static bool referencesLoaded;
        static void LoadReferences() {
            referencesLoaded = true;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var r in asm.GetReferencedAssemblies()) {
                    if (r.Name.StartsWith("System") || r.Name.StartsWith("Microsoft") || r.Name == "netstandard" || r.Name == "mscorlib") continue;
                    try { Assembly.Load(r); } catch (Exception) { }
                }
        }

        static Type SearchType(string name) {
            Type t = null;
            var stubs = typeof(Component).Assembly;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies()) {
                if (asm != stubs && !asm.GetReferencedAssemblies().Any(n => n.Name == stubs.GetName().Name)) continue;
                Type[] all;
                try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                foreach (var c in all)
                    if (c.Name == name && typeof(Component).IsAssignableFrom(c) && !c.IsAbstract) { t = c; break; }
                if (t != null) break;
            }
            return t;
        }

        internal static Object Asset(Type type, string name) {
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (!assets.TryGetValue((type, name), out var a)) {
                // Each asset is a blank object that carries only its name, shared per type and
                // name until ClearCache; Unity loads real texture, sound or material data.
                a = type == typeof(Material) ? new Material(null) : (Object)Activator.CreateInstance(type, true);
                a.name = name;
                assets[(type, name)] = a;
            }
            return a;
        }

        static bool IsAsset(Type t) { return assetTypes.Contains(t); }
        static bool IsRef(Type t) { return typeof(Object).IsAssignableFrom(t) && !IsAsset(t); }

        class Build {
            readonly string topPath;
            GameObject top;
            readonly List<Action> fieldSetters = new List<Action>();
            readonly List<(Component comp, HashSet<string> given, int depth)> built = new List<(Component, HashSet<string>, int)>();

            public Build(string path) { topPath = path; }

            Exception Error(string file, string msg) { return new InvalidDataException($"view {file}: {msg}"); }

            // Builds a node and its subtree; fields are set later (Finish) once the whole tree exists.
            public GameObject Node(JsonElement n, Transform parent, string file, GameObject fileRoot, List<string> including = null) {
                if (n.ValueKind != JsonValueKind.Object) throw Error(file, "a node must be a JSON object");
                foreach (var p in n.EnumerateObject())
                    if (!nodeKeys.Contains(p.Name)) throw Error(file, $"unknown node key \"{p.Name}\"");
                GameObject go;
                if (n.TryGetProperty("include", out var inc)) {
                    var incPath = inc.GetString();
                    including = new List<string>(including ?? new List<string> { file });
                    if (including.Contains(incPath)) throw Error(file, "include cycle through " + incPath);
                    including.Add(incPath);
                    go = Node(ParseFile(incPath), parent, incPath, null, including);
                    foreach (var p in n.EnumerateObject())
                        if (p.Name == "components" || p.Name == "children") throw Error(file, "an include node takes no " + p.Name);
                } else {
                    if (!n.TryGetProperty("name", out var nm)) throw Error(file, "node without \"name\"");
                    go = new GameObject(nm.GetString(), false) { fromView = true };
                    if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
                    if ((object)top == null) top = go;
                    if ((object)fileRoot == null) fileRoot = go;
                    if (n.TryGetProperty("components", out var comps))
                        foreach (var c in comps.EnumerateArray()) Component(c, go, file, fileRoot);
                    if (n.TryGetProperty("children", out var kids))
                        foreach (var k in kids.EnumerateArray()) Node(k, go.transform, file, fileRoot, including);
                }
                var t = (RectTransform)go.transform;
                if (n.TryGetProperty("name", out var name)) go.name = name.GetString();
                if (n.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
                if (n.TryGetProperty("active", out var act)) go.SetActiveSilently(act.GetBoolean());
                if (n.TryGetProperty("pos", out var pos)) t.localPosition = (Vector3)Convert(pos, typeof(Vector3), file, null);
                if (n.TryGetProperty("scale", out var sc)) t.localScale = (Vector3)Convert(sc, typeof(Vector3), file, null);
                if (n.TryGetProperty("rot", out var rot)) t.localEulerAngles = (Vector3)Convert(rot, typeof(Vector3), file, null);
                if (n.TryGetProperty("size", out var size)) t.sizeDelta = (Vector2)Convert(size, typeof(Vector2), file, null);
                return go;
            }

            void Component(JsonElement c, GameObject go, string file, GameObject fileRoot) {
                if (!c.TryGetProperty("type", out var tn)) throw Error(file, $"component without \"type\" on {go.name}");
                var type = ComponentType(tn.GetString());
                if (type == null) throw Error(file, $"unknown component type \"{tn.GetString()}\" on {go.name}");
                var comp = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
                var given = new HashSet<string>();
                built.Add((comp, given, 0));
                foreach (var p in c.EnumerateObject()) {
                    if (p.Name == "type") continue;
                    if (p.Name == "enabled") { ((Behaviour)comp).enabled = p.Value.GetBoolean(); continue; }
                    given.Add(p.Name);
                    var prop = p;
                    fieldSetters.Add(() => SetMember(comp, prop.Name, prop.Value, file, fileRoot));
                }
            }

            public void Finish() {
                foreach (var set in fieldSetters) set();
                for (int i = 0; i < built.Count; i++) Placeholders(built[i].comp, built[i].given, built[i].depth);
            }

            void SetMember(Component comp, string name, JsonElement v, string file, GameObject fileRoot) {
                var where = $"{comp.GetType().Name}.{name} on {comp.go.name}";
                if (comp is EventTrigger et && Enum.TryParse<EventTriggerType>(name, true, out var kind)) {
                    var entry = new EventTrigger.Entry { eventID = kind };
                    AddCalls(entry.callback, v, file, fileRoot, where);
                    et.triggers.Add(entry);
                    return;
                }
                var (type, get, set) = Member(comp.GetType(), name);
                if (type == null) throw Error(file, "no such field or settable property: " + where);
                if (typeof(UnityEventBase).IsAssignableFrom(type)) {
                    var ev = (UnityEventBase)get(comp);
                    if (ev == null) { ev = (UnityEventBase)Activator.CreateInstance(type, true); set(comp, ev); }
                    AddCalls(ev, v, file, fileRoot, where);
                    return;
                }
                if (set == null) throw Error(file, "member has no setter: " + where);
                if (v.ValueKind == JsonValueKind.Number && type.IsArray && (IsRef(type.GetElementType()) || IsAsset(type.GetElementType()))) {
                    set(comp, Blanks(comp.go, name, type.GetElementType(), v.GetInt32(), 0));
                    return;
                }
                set(comp, Convert(v, type, file, fileRoot, where));
            }

            static (Type, Func<object, object>, Action<object, object>) Member(Type t, string name) {
                for (var bt = t; bt != null; bt = bt.BaseType) {
                    var f = bt.GetField(name, Members | BindingFlags.DeclaredOnly);
                    if (f != null) return (f.FieldType, f.GetValue, f.SetValue);
                    var p = bt.GetProperty(name, Members | BindingFlags.DeclaredOnly);
                    if (p != null) {
                        var setter = p.GetSetMethod(true) != null && (p.GetSetMethod(true).IsPublic || !typeof(UnityEventBase).IsAssignableFrom(p.PropertyType))
                            ? (Action<object, object>)p.SetValue : null;
                        return (p.PropertyType, p.GetValue, setter);
                    }
                }
                return (null, null, null);
            }

            void AddCalls(UnityEventBase ev, JsonElement v, string file, GameObject fileRoot, string where) {
                if (v.ValueKind != JsonValueKind.Array) throw Error(file, "listeners must be an array of \"Path:Type.Method\": " + where);
                foreach (var s in v.EnumerateArray()) ev.persistent.Add(Call(s.GetString(), file, fileRoot, where));
            }

            PersistentCall Call(string s, string file, GameObject fileRoot, string where) {
                int colon = s.LastIndexOf(':'), paren = s.IndexOf('(');
                if (paren >= 0 && colon > paren) colon = s.Substring(0, paren).LastIndexOf(':');
                if (colon < 0) throw Error(file, $"listener \"{s}\" is not Path:Type.Method ({where})");
                var target = Find(s.Substring(0, colon), file, fileRoot, where);
                var rest = s.Substring(colon + 1);
                var call = new PersistentCall();
                if (paren >= 0) {
                    int open = rest.IndexOf('(');
                    var arg = rest.Substring(open + 1, rest.Length - open - 2).Trim();
                    rest = rest.Substring(0, open);
                    call.hasArg = true;
                    if (arg.Length >= 2 && arg[0] == '"' && arg[arg.Length - 1] == '"') call.arg = arg.Substring(1, arg.Length - 2);
                    else if (int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) call.arg = i;
                    else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) call.arg = f;
                    else if (bool.TryParse(arg, out var b)) call.arg = b;
                    else call.arg = arg;
                }
                int dot = rest.LastIndexOf('.');
                if (dot < 0) throw Error(file, $"listener \"{s}\" is not Path:Type.Method ({where})");
                var typeName = rest.Substring(0, dot);
                call.method = rest.Substring(dot + 1);
                if (typeName == "GameObject") call.target = target;
                else {
                    var type = ComponentType(typeName);
                    if (type == null) throw Error(file, $"listener \"{s}\": unknown type {typeName} ({where})");
                    call.target = target.GetComponent(type, true);
                    if ((object)call.target == null) throw Error(file, $"listener \"{s}\": no {typeName} on {target.name} ({where})");
                }
                bool found = call.target.GetType().GetMethods(Members).Any(m => m.Name == call.method && m.GetParameters().Length == (call.hasArg ? 1 : 0)
                    || !call.hasArg && m.Name == call.method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(BaseEventData)));
                if (!found) throw Error(file, $"listener \"{s}\": no method {call.method} with {(call.hasArg ? 1 : 0)} parameter(s) ({where})");
                return call;
            }

            GameObject Find(string path, string file, GameObject fileRoot, string where) {
                Transform t = fileRoot.transform;
                if (path.StartsWith("/")) {
                    t = top.transform;
                    path = path.Substring(1);
                }
                if (path == "." || path == "") return t.go;
                var parts = path.Split('/');
                for (int i = 0; i < parts.Length; i++) {
                    var part = parts[i];
                    if (part == "." || part == "") continue;
                    if (part == "..") { t = t.parentT ?? throw Error(file, $"path \"{path}\" goes above the top ({where})"); continue; }
                    var next = t.children.FirstOrDefault(c => c.go.name == part);
                    if (next == null && i == 0 && t == top.transform && part == top.name) continue;
                    t = next ?? throw Error(file, $"path \"{path}\": no child \"{part}\" under {t.go.name} ({where})");
                }
                return t.go;
            }

            object Reference(JsonElement v, Type type, string file, GameObject fileRoot, string where) {
                if (v.ValueKind == JsonValueKind.Null) return null;
                if (v.ValueKind != JsonValueKind.String) throw Error(file, $"expected a path string for {type.Name} ({where})");
                var s = v.GetString();
                GameObject go;
                if (s.StartsWith("@")) {
                    go = Load(s.Substring(1)) ?? throw Error(file, $"no view \"{s.Substring(1)}\" ({where})");
                } else {
                    if ((object)fileRoot == null) throw Error(file, $"a path is not allowed here ({where})");
                    go = Find(s, file, fileRoot, where);
                }
                if (type == typeof(GameObject) || type == typeof(Object)) return go;
                var c = go.GetComponent(type, true);
                if ((object)c == null) throw Error(file, $"\"{s}\" has no {type.Name} ({where})");
                return c;
            }

            object Convert(JsonElement v, Type type, string file, GameObject fileRoot, string where = "") {
                try {
                    if (v.ValueKind == JsonValueKind.Null) return null;
                    if (IsAsset(type)) return Asset(type, v.GetString());
                    if (IsRef(type)) return Reference(v, type, file, fileRoot, where);
                    if (type == typeof(string)) return v.GetString();
                    if (type == typeof(bool)) return v.GetBoolean();
                    if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString(), true) : Enum.ToObject(type, v.GetInt32());
                    if (type.IsPrimitive) return System.Convert.ChangeType(v.GetDouble(), type, CultureInfo.InvariantCulture);
                    if (type == typeof(Vector2)) { var f = Floats(v, 2, 2); return new Vector2(f[0], f[1]); }
                    if (type == typeof(Vector3)) { var f = Floats(v, 2, 3); return new Vector3(f[0], f[1], f.Length > 2 ? f[2] : 0f); }
                    if (type == typeof(Quaternion)) { var f = Floats(v, 3, 3); return Quaternion.Euler(new Vector3(f[0], f[1], f[2])); }
                    if (type == typeof(Color)) { var f = Floats(v, 3, 4); return new Color(f[0], f[1], f[2], f.Length > 3 ? f[3] : 1f); }
                    if (type.IsArray) {
                        var items = v.EnumerateArray().ToList();
                        var a = Array.CreateInstance(type.GetElementType(), items.Count);
                        for (int i = 0; i < items.Count; i++) a.SetValue(Convert(items[i], type.GetElementType(), file, fileRoot, $"{where}[{i}]"), i);
                        return a;
                    }
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                        var list = (IList)Activator.CreateInstance(type);
                        var et = type.GetGenericArguments()[0];
                        int i = 0;
                        foreach (var item in v.EnumerateArray()) list.Add(Convert(item, et, file, fileRoot, $"{where}[{i++}]"));
                        return list;
                    }
                    if (v.ValueKind == JsonValueKind.Object) {
                        var o = Activator.CreateInstance(type, true);
                        foreach (var p in v.EnumerateObject()) {
                            var (mt, _, set) = Member(type, p.Name);
                            if (set == null) throw Error(file, $"no member {p.Name} in {type.Name} ({where})");
                            set(o, Convert(p.Value, mt, file, fileRoot, $"{where}.{p.Name}"));
                        }
                        return o;
                    }
                } catch (InvalidDataException) {
                    throw;
                } catch (Exception e) {
                    throw Error(file, $"bad value {v.GetRawText()} for {type.Name} ({where}): {e.Message}");
                }
                throw Error(file, $"cannot read {v.GetRawText()} as {type.Name} ({where})");
            }

            static float[] Floats(JsonElement v, int min, int max) {
                var f = v.EnumerateArray().Select(x => x.GetSingle()).ToArray();
                if (f.Length < min || f.Length > max) throw new FormatException($"expected {min}..{max} numbers");
                return f;
            }

            // N blank children (or assets) named <field>0..<field>N-1.
            Array Blanks(GameObject owner, string field, Type et, int n, int depth) {
                var a = Array.CreateInstance(et, n);
                for (int i = 0; i < n; i++) a.SetValue(Blank(owner, field + i, et, depth), i);
                return a;
            }

            object Blank(GameObject owner, string name, Type type, int depth) {
                if (IsAsset(type)) return Asset(type, name);
                var go = new GameObject(name, false) { fromView = true };
                go.transform.parentT = owner.transform;
                owner.transform.children.Add(go.transform);
                if (type == typeof(GameObject) || type == typeof(Object)) return go;
                if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
                if (type.IsAbstract) return null;
                var c = go.AddComponent(type);
                built.Add((c, new HashSet<string>(), depth + 1));
                return c;
            }

            /// <summary>
            /// Unity leaves an unassigned GameObject or component field null, while here it gets a
            /// freshly built blank child or asset named after the field. Empty arrays, lists and
            /// strings match Unity's serializer. An unset [Serializable] class field stays null
            /// here, whereas Unity creates an instance of it.
            /// </summary>
            void Placeholders(Component comp, HashSet<string> given, int depth) {
                if (comp is Transform || depth > 3) return;
                for (var t = comp.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(Members | BindingFlags.DeclaredOnly)) {
                        if (!f.IsPublic || f.IsStatic || f.IsInitOnly || given.Contains(f.Name) || f.GetValue(comp) != null) continue;
                        var ft = f.FieldType;
                        object v = null;
                        if (IsAsset(ft) || IsRef(ft) && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))) v = Blank(comp.go, f.Name, ft, depth);
                        else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                        else if (ft == typeof(string)) v = "";
                        if (v != null) f.SetValue(comp, v);
                    }
            }
        }
    }
}
