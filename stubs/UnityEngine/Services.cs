// Stand-in for the Unity engine (UnityEngine): time, input, log, application, screen and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
        /// <summary>
        /// This returns game time, which moves one fixed frame per Advance, where Unity gives the
        /// real time since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        public static float timeSinceLevelLoad { get { return time; } }
        public static int frameCount { get; private set; }

        internal static void Reset() { time = 0f; deltaTime = 0f; frameCount = 0; }

        internal static void Advance()
        {
            deltaTime = Engine.FrameTime;
            time += deltaTime;
            frameCount++;
        }
    }

    public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, LeftArrow = 276, RightArrow = 275, UpArrow = 273, DownArrow = 274, A = 97, D = 100 }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static bool mouseHeld, mouseDown, mouseUp;
        static Vector3 mouseAt;

        // The start presses a key for one frame.
        public static void PressKey(KeyCode key) { down.Add(key); held.Add(key); }

        // The start puts a finger (mouse button 0) down at a screen point and keeps it there until it lifts it.
        public static void PressMouse(Vector3 position) { mouseAt = position; mouseHeld = mouseDown = true; }

        public static void ReleaseMouse() { if (mouseHeld) mouseUp = true; mouseHeld = false; }

        internal static void Reset() { down.Clear(); held.Clear(); mouseHeld = mouseDown = mouseUp = false; }

        internal static void EndFrame() { held.ExceptWith(down); down.Clear(); mouseDown = mouseUp = false; }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        /// <summary>
        /// This is always false in this stub, so a key's release is never reported, unlike Unity,
        /// which gives true on the frame the key is let go.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static Vector3 mousePosition { get { return mouseAt; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine(message); }
        public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // This is the player, not the editor.
        public static bool isEditor { get { return false; } }
        public static string persistentDataPath { get; internal set; } = "save";
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return System.IO.Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void Quit() { Engine.Quit(); }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size here is a fixed 1280 by 720, where Unity reports the actual window or
        /// display size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
    }

    public class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> running = new List<AsyncOperation>();
        internal string scene;
        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }

        internal static void Start(AsyncOperation op) { running.Add(op); }

        internal static void Clear() { running.Clear(); }

        // A scene load reaches 0.9 over a few frames, then waits until activation is allowed.
        internal static void Advance()
        {
            foreach (AsyncOperation op in running.ToArray())
            {
                op.progress = Mathf.Min(0.9f, op.progress + 0.3f);
                if (op.progress < 0.9f || !op.allowSceneActivation) continue;
                running.Remove(op);
                if (op.scene != null) Engine.RequestScene(op.scene);
                op.progress = 1f;
                op.isDone = true;
            }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }

        public static Scene GetActiveScene() { return new Scene { name = Engine.CurrentScene }; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            AsyncOperation.Start(op);
            return op;
        }
    }
}
