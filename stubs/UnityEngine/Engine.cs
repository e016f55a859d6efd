// Stand-in for the Unity engine: the frame loop that a host (the start program or a test) drives,
// coroutines, Time, PlayerPrefs kept in memory, scene loading, Application, Debug, Screen and SystemInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host's side of the engine: runs frames, loads scenes by the set-ups it registered, resets state.
    public static class Engine
    {
        struct PendingDestroy { public Object obj; public float at; }

        static readonly List<PendingDestroy> destroyQueue = new List<PendingDestroy>();
        static readonly Dictionary<string, Action> sceneSetups = new Dictionary<string, Action>();
        static string pendingScene;
        public static readonly List<Exception> errors = new List<Exception>();
        public static float frameTime = 1f / 30f;

        public static void RegisterScene(string name, Action setUp) { sceneSetups[name] = setUp; }

        // Clears every object, preference, flag and record, as a fresh launch of the game.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray()) go.DestroyNow();
            GameObject.all.Clear();
            destroyQueue.Clear(); sceneSetups.Clear(); nextFrameMessages.Clear(); pendingScene = null; errors.Clear();
            Time.Reset(); PlayerPrefs.DeleteAll(); Application.Reset(); Input.Reset(); GUI.Reset(); Screen.Reset();
            Physics.Reset();
            ResetHook?.Invoke();
        }
        public static event Action ResetHook;

        // The first scene: named as loaded, and its set-up run.
        public static void LoadFirstScene(string name)
        {
            Application.loadedLevelName = name;
            Application.levelsLoaded.Add(name);
            if (sceneSetups.TryGetValue(name, out Action setUp)) setUp();
        }

        public static void RunFrames(int count) { for (int i = 0; i < count; i++) RunFrame(); }
        public static void RunSeconds(float seconds) { int n = (int)Math.Ceiling(seconds / frameTime); RunFrames(Math.Max(1, n)); }

        internal static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.awoken) yield return mb;
            }
        }

        static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            try { Messages.Invoke(mb, name, arg); }
            catch (Exception e) { Report(e); }
        }
        internal static void Report(Exception e)
        {
            errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        public static void RunFrame()
        {
            Time.Advance(frameTime);
            DeliverPluginMessages();
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (!mb.started && mb.enabled) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it zero or
            // more times per frame to keep a fixed timestep.
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.started) Call(mb, "FixedUpdate");
            Physics.Step();
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.started) Call(mb, "Update");
            RunCoroutines();
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.started) Call(mb, "LateUpdate");
            GUI.BeginFrame();
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.started) { GUI.BeginBehaviour(); Call(mb, "OnGUI"); }
            GUI.EndFrame();
            Input.EndFrame();
            EndOfFrame();
        }

        // The application goes to the background (true) or comes back (false): OnApplicationPause reaches every live script.
        public static void PauseApplication(bool paused)
        {
            foreach (MonoBehaviour mb in LiveBehaviours().ToArray()) if (mb.started) Call(mb, "OnApplicationPause", paused);
        }

        static void RunCoroutines()
        {
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy)
                        foreach (Coroutine co in mb.coroutines.ToArray())
                        {
                            if (!co.done && co.Ready()) co.Step();
                            if (co.done) mb.coroutines.Remove(co);
                        }
        }

        internal static void ResetListsOf(MonoBehaviour mb)
        {
            typeof(MonoBehaviour).GetField("coroutines", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mb, new List<Coroutine>());
        }

        // A copied component gets its own list of what it recorded.
        internal static void CopyList(object owner, string field)
        {
            var f = owner.GetType().GetField(field);
            var list = (IList)f.GetValue(owner);
            var copy = (IList)Activator.CreateInstance(list.GetType());
            f.SetValue(owner, copy);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroyQueue.Add(new PendingDestroy { obj = obj, at = Time.time + delay });
        }

        static void EndOfFrame()
        {
            foreach (PendingDestroy d in destroyQueue.ToArray())
                if (d.at <= Time.time + 1e-4f) { destroyQueue.Remove(d); d.obj.DestroyNow(); }
            if (pendingScene != null)
            {
                string scene = pendingScene; pendingScene = null;
                foreach (GameObject go in GameObject.all.ToArray())
                    if (go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
                Application.loadedLevelName = scene;
                // loadedLevel becomes the count of scenes loaded before this one, not a build
                // index as in Unity: after the first scene and one LoadLevel it is 1.
                Application.loadedLevel = Application.levelsLoaded.Count;
                Application.levelsLoaded.Add(scene);
                // As in the engine, the new scene's objects exist when OnLevelWasLoaded is sent.
                if (sceneSetups.TryGetValue(scene, out Action setUp)) setUp();
                foreach (MonoBehaviour mb in LiveBehaviours().ToArray()) Call(mb, "OnLevelWasLoaded", Application.loadedLevel);
            }
        }
        // UnitySendMessage from a plugin: the message reaches the named object at the start of the next frame.
        static readonly List<(string obj, string method, string arg)> nextFrameMessages = new List<(string, string, string)>();
        public static void SendMessageNextFrame(string objectName, string method, string arg)
        {
            nextFrameMessages.Add((objectName, method, arg));
        }
        static void DeliverPluginMessages()
        {
            var pending = nextFrameMessages.ToArray();
            nextFrameMessages.Clear();
            foreach (var m in pending)
            {
                GameObject target = GameObject.Find(m.obj);
                if (target == null) continue;
                try { target.SendMessage(m.method, m.arg, SendMessageOptions.DontRequireReceiver); }
                catch (Exception e) { Report(e); }
            }
        }

        internal static void RequestScene(string name) { pendingScene = name; }
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class CustomYieldInstruction : IEnumerator
    {
        public virtual bool keepWaiting { get { return false; } }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator root;
        internal bool done;
        float waitUntil = -1;
        Coroutine waitFor;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        internal bool Ready()
        {
            if (waitFor != null) return waitFor.done;
            return waitUntil < 0 || Time.time + 1e-4f >= waitUntil;
        }
        internal void Step()
        {
            waitUntil = -1; waitFor = null;
            while (stack.Count > 0)
            {
                IEnumerator e = stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { done = true; Engine.Report(ex); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                object y = e.Current;
                if (y is WaitForSeconds w) { waitUntil = Time.time + w.seconds; return; }
                if (y is Coroutine c) { if (!c.done) { waitFor = c; return; } continue; }
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { stack.Push(nested); continue; }
                return;
            }
            done = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Moves only when a frame is run here, unlike Unity, where it follows the real clock even
        /// within a frame.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeScale = 1f;
        public static int frameCount { get; private set; }
        /// <summary>
        /// Each frame adds the same frameTime here, whereas Unity measures real elapsed time, so
        /// deltaTime is always frameTime times timeScale.
        /// </summary>
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt; deltaTime = dt * timeScale;
            time += deltaTime; unscaledTime += dt; frameCount++;
        }
        internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = 0; timeScale = 1; frameCount = 0; }
    }

    // Kept in memory; each key keeps the type it was written with, as the engine does.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
    }

    /// <summary>
    /// Only seven languages exist here, unlike Unity's full list.
    /// </summary>
    public enum SystemLanguage { English = 10, French = 14, German = 15, Italian = 21, Portuguese = 28, Russian = 30, Spanish = 34 }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = string.Empty;
        public static int loadedLevel { get; internal set; }
        internal static readonly List<string> levelsLoaded = new List<string>();
        public static bool quitRequested { get; private set; }
        public static readonly List<string> openedUrls = new List<string>();
        public static readonly List<string> externalCalls = new List<string>();
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static void LoadLevel(string name) { Engine.RequestScene(name); }
        /// <summary>
        /// Only sets a flag here; in a built player Unity ends the application.
        /// </summary>
        public static void Quit() { quitRequested = true; }
        /// <summary>
        /// OpenURL and ExternalCall only record here, and nothing is opened or called, unlike in
        /// Unity. ExternalCall also drops its arguments.
        /// </summary>
        public static void OpenURL(string url) { openedUrls.Add(url); }
        public static void ExternalCall(string functionName, params object[] args) { externalCalls.Add(functionName); }
        internal static void Reset()
        {
            loadedLevelName = string.Empty; loadedLevel = 0; levelsLoaded.Clear(); quitRequested = false;
            openedUrls.Clear(); externalCalls.Clear(); systemLanguage = SystemLanguage.English;
        }
    }

    public static class Debug
    {
        public static readonly List<string> log = new List<string>();
        public static bool echo = true;
        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// The text gets an "Error: " prefix here, while Unity keeps the message as it is and marks
        /// it as an error instead.
        /// </summary>
        public static void LogError(object message) { Write("Error: " + message); }
        static void Write(string s) { log.Add(s); if (echo) Console.WriteLine(s); }
        /// <summary>
        /// Draws nothing here, while Unity draws the line in the scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain assignable fields starting at 1280 by 800 here, while Unity's Screen
        /// width and height are read-only and report the real window.
        /// </summary>
        public static int width = 1280;
        public static int height = 800;
        internal static void Reset() { width = 1280; height = 800; }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Fixed at 8 here, whatever the machine, while Unity reports the real count.
        /// </summary>
        public static int processorCount = 8;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { }
}
