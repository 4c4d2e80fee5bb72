// A stand-in for the Unity engine: the player loop that the host drives (messages, frames,
// destruction at the end of the frame, scene loading, Instantiate's clone).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static int building;
        static string pendingScene;
        static readonly Dictionary<(Type, string), Func<object, object>> messages = new Dictionary<(Type, string), Func<object, object>>();

        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> SceneBuilder;
        public static string ActiveScene = "";
        public static bool QuitRequested;
        /// <summary>Lines the IMGUI calls recorded during the last OnGUI pass.</summary>
        public static readonly List<(string owner, string text)> GuiLabels = new List<(string, string)>();
        internal static MonoBehaviour CurrentGuiOwner;

        internal static void Register(GameObject go) => objects.Add(go);
        public static IEnumerable<GameObject> Objects() => objects.Where(g => !g.destroyed && !g.InAsset).ToList();

        /// <summary>A prefab asset: an object tree outside every scene, only there to be instantiated.</summary>
        public static GameObject Prefab(string name) => new GameObject(name) { isAsset = true };
        public static IEnumerable<GameObject> Roots() => Objects().Where(g => g.transform.parent == null);
        internal static IEnumerable<Component> AllComponents(bool includeInactive) =>
            Objects().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components)
                .Where(c => !c.destroyed && (includeInactive || !(c is Behaviour b) || b.enabled)).ToList();
        static IEnumerable<MonoBehaviour> Live() =>
            Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .Where(m => m.enabled && !m.destroyed && m.awoken).ToList();

        internal static void Message(object target, string name)
        {
            var type = target.GetType();
            if (!messages.TryGetValue((type, name), out var call))
            {
                MethodInfo method = null;
                for (var t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    var p = System.Linq.Expressions.Expression.Parameter(typeof(object));
                    var body = System.Linq.Expressions.Expression.Call(System.Linq.Expressions.Expression.Convert(p, type), method);
                    call = method.ReturnType == typeof(void)
                        ? System.Linq.Expressions.Expression.Lambda<Func<object, object>>(System.Linq.Expressions.Expression.Block(body, System.Linq.Expressions.Expression.Constant(null)), p).Compile()
                        : System.Linq.Expressions.Expression.Lambda<Func<object, object>>(System.Linq.Expressions.Expression.Convert(body, typeof(object)), p).Compile();
                }
                messages[(type, name)] = call;
            }
            if (call == null) return;
            try
            {
                var result = call(target);
                if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (building > 0) pendingAwake.Add(mb);
            else if (c.gameObject.activeInHierarchy && !c.gameObject.InAsset) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed || mb.gameObject.InAsset) return;
            mb.awoken = true;
            Message(mb, "Awake");
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Message(mb, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>(true).ToList())
            {
                if (nowActive != mb.gameObject.activeInHierarchy || building > 0) continue;
                if (!mb.awoken) { if (nowActive) Wake(mb); }
                else if (mb.enabled) Message(mb, nowActive ? "OnEnable" : "OnDisable");
            }
        }

        internal static void EnabledChanged(Behaviour b, bool nowEnabled)
        {
            if (!(b is MonoBehaviour mb) || building > 0) return;
            if (!mb.awoken) Wake(mb);
            else Message(mb, nowEnabled ? "OnEnable" : "OnDisable");
        }

        internal static void QueueDestroy(Object obj, float delay) => destroyQueue.Add((obj, Time.time + delay));

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.Cast<Transform>().ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyNow(c);
                go.transform.SetParent(null, true);
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabled && mb.gameObject.activeInHierarchy) Message(mb, "OnDisable");
                    Message(mb, "OnDestroy");
                    mb.StopAllCoroutines();
                }
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        /// <summary>Loads a scene now: destroys what is not kept, then builds the scene, then wakes it.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var go in Roots().Where(g => !g.keepOnLoad).ToList()) DestroyNow(go);
            ActiveScene = sceneName;
            building++;
            try { SceneBuilder?.Invoke(sceneName); }
            finally { building--; }
            var wake = pendingAwake.ToList();
            pendingAwake.Clear();
            foreach (var mb in wake) if (mb.gameObject.activeInHierarchy) Wake(mb);
            SceneManagement.SceneManager.RaiseLoaded(sceneName);
        }

        /// <summary>Ends everything, kept objects too, for a new start in the same process (tests).</summary>
        public static void Reset()
        {
            foreach (var go in Roots().ToList()) DestroyNow(go);
            objects.Clear();
            destroyQueue.Clear();
            pendingAwake.Clear();
            pendingScene = null;
            QuitRequested = false;
            ActiveScene = "";
            Time.Reset();
            Input.EndFrame();
            Input.EndFrame();
        }

        internal static void RequestScene(string sceneName) => pendingScene = sceneName;

        /// <summary>Runs one frame of dt seconds (unscaled).</summary>
        public static void Frame(float dt)
        {
            // No FixedUpdate is sent in this stub, where Unity calls it on its fixed timestep.
            Time.Advance(dt);
            foreach (var mb in Live()) if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Message(mb, "Start"); }
            foreach (var mb in Live()) if (mb.isActiveAndEnabled) { if (!mb.started) { mb.started = true; Message(mb, "Start"); } Message(mb, "Update"); }
            // Coroutines pause while their behaviour is disabled or its object inactive, and
            // resume after; Unity keeps them running when only the behaviour is disabled and stops
            // them when the object is deactivated.
            foreach (var mb in Live()) foreach (var co in mb.coroutines.ToList()) if (mb.isActiveAndEnabled) co.Tick();
            foreach (var mb in Live()) if (mb.isActiveAndEnabled) Message(mb, "LateUpdate");
            GuiLabels.Clear();
            GUI.BeginFrame();
            // OnGUI runs once a frame here; Unity can call it several times a frame, once per GUI
            // event.
            foreach (var mb in Live())
                if (mb.isActiveAndEnabled) { CurrentGuiOwner = mb; Message(mb, "OnGUI"); }
            CurrentGuiOwner = null;
            Input.EndFrame();
            GUI.EndFrame();
            DestroyDue();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadScene(name);
                // What the new scene's Awakes destroy (a kept singleton's copy) is gone before the
                // next frame's Start, as in Unity.
                DestroyDue();
            }
        }

        static void DestroyDue()
        {
            foreach (var item in destroyQueue.Where(d => d.at <= Time.time).ToList())
            {
                destroyQueue.Remove(item);
                DestroyNow(item.obj);
            }
        }

        /// <summary>Application.Quit: OnApplicationQuit to everyone, then the host's loop stops.</summary>
        internal static void Quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            // Only OnApplicationQuit is sent; Unity then also tears down the scene, sending
            // OnDisable and OnDestroy.
            foreach (var mb in Live()) Message(mb, "OnApplicationQuit");
        }

        internal static Object Clone(Object original, Dictionary<Object, Object> map)
        {
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                CopyFields(so, copy, new Dictionary<Object, Object>());
                copy.name = so.name + "(Clone)";
                return copy;
            }
            // Any other Object, such as a material, comes back as the same instance, where Unity's
            // Instantiate makes a copy.
            if (!(original is GameObject) && !(original is Component)) return original;
            var root = original as GameObject ?? ((Component)original).gameObject;
            map = new Dictionary<Object, Object>();
            building++;
            GameObject clone;
            try
            {
                clone = CloneTree(root, map);
                clone.name = root.name + "(Clone)";
                foreach (var pair in map.Where(p => p.Key is Component).ToList())
                    if (!(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            }
            finally { building--; }
            if (building == 0)
            {
                var wake = pendingAwake.ToList();
                pendingAwake.Clear();
                foreach (var mb in wake) if (mb.gameObject.activeInHierarchy) Wake(mb);
            }
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform) { tag = source.tag, layer = source.layer };
            map[source] = go;
            var t = go.transform;
            source.transform.CopyTo(t);
            map[source.transform] = t;
            foreach (var c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(go);
                if (c is Behaviour b) ((Behaviour)copy).SetEnabledSilently(b.enabled);
                go.components.Add(copy);
                map[c] = copy;
                Added(copy);
            }
            if (!source.activeSelf) go.SetActive(false);
            foreach (Transform child in source.transform)
                CloneTree(child.gameObject, map).transform.SetParent(t, false);
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != null && type != typeof(Component) && type != typeof(Object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null && type.Assembly != typeof(Engine).Assembly)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList list when value.GetType().IsGenericType && !(value is UnityEngine.Events.UnityEventBase):
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(Remap(item, map));
                    return copy;
                case UnityEngine.Events.UnityEventBase ev: return ev.CopyPersistent();
                // A field holding an instance of a plain [Serializable] class falls to this case
                // and is shared with the clone; Unity's Instantiate gives the clone its own copy.
                default: return value;
            }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waiting;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
        internal bool Runs(IEnumerator routine) => stack.Contains(routine);

        internal void Tick()
        {
            if (done) return;
            // WaitForEndOfFrame has no case, so it resumes at the next frame's tick after Update,
            // not at the end of the current frame as in Unity.
            switch (waiting)
            {
                case WaitForSeconds w when Time.time < w.until: return;
                case Coroutine c when !c.done: return;
                case AsyncOperation op when !op.isDone: return;
                case CustomYieldInstruction cy when cy.keepWaiting: return;
            }
            Step();
        }

        internal void Step()
        {
            while (!done && stack.Count > 0)
            {
                bool moved;
                try { moved = stack.Peek().MoveNext(); }
                catch (Exception e) { Debug.LogException(e); moved = false; stack.Clear(); break; }
                if (!moved) { stack.Pop(); continue; }
                var current = stack.Peek().Current;
                if (current is IEnumerator nested) { stack.Push(nested); continue; }
                if (current is WaitForSeconds w) w.until = Time.time + w.seconds;
                waiting = current;
                return;
            }
            done = true;
            owner.coroutines.Remove(this);
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < until;
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }
}
