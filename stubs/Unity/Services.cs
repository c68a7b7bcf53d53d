// Stands in for the Unity engine's services: Time, Input (set by the host), Debug and logging, Application, Screen, SystemInfo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, fixedTimeD, realD;
        internal static bool inFixedStep;
        static float frameDelta;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        /// <summary>Inside FixedUpdate this is fixedDeltaTime, as in the engine.</summary>
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;
        public static float time => (float)(inFixedStep ? fixedTimeD : timeD);
        public static float fixedTime => (float)fixedTimeD;
        /// <summary>Unscaled time: 0.02 per frame (real time when run by EngineLoop.RunRealtime).</summary>
        public static float realtimeSinceStartup => (float)realD;

        internal static void BeginFrame(float unscaled)
        {
            frameDelta = unscaled * timeScale;
            timeD += frameDelta;
            realD += unscaled;
        }
        internal static void Reset() { timeD = fixedTimeD = realD = 0; frameDelta = 0; timeScale = 1f; fixedDeltaTime = 0.02f; inFixedStep = false; }
    }

    public enum KeyCode { X = 120, Z = 122 }
    public enum TouchPhase { Moved }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
    }

    /// <summary>Holds what a host sets; button down/up edges are measured between frames.</summary>
    public static class Input
    {
        static readonly bool[] held = new bool[3], prev = new bool[3];
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>
        /// This array is always empty, so touchCount is always 0 here, unlike Unity, which reports
        /// live touches on a touch device.
        /// </summary>
        static readonly Touch[] touches = new Touch[0];
        public static Vector3 mousePosition { get; set; }

        public static void SetMouseButton(int button, bool isHeld) => held[button] = isHeld;
        public static void SetKey(KeyCode key, bool isHeld) { if (isHeld) keys.Add(key); else keys.Remove(key); }
        public static void SetAxis(string name, float value) => axes[name] = value;

        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => held[button] && !prev[button];
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// An axis never set gives 0 in this stub, unlike Unity, which throws an ArgumentException
        /// for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        internal static void EndFrame() => Array.Copy(held, prev, held.Length);
        internal static void Reset()
        {
            Array.Clear(held); Array.Clear(prev); keys.Clear(); axes.Clear(); mousePosition = Vector3.zero;
        }
    }

    public enum LogType { Log }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public class Logger
    {
        public ILogHandler logHandler;
        public Logger(ILogHandler handler) { logHandler = handler; }
    }

    class ConsoleLogHandler : ILogHandler
    {
        public void LogFormat(LogType logType, Object context, string format, params object[] args) => Console.WriteLine(format, args);
        public void LogException(Exception exception, Object context) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class Debug
    {
        /// <summary>Everything goes through logger.logHandler (settable; the console by default).</summary>
        public static Logger logger { get; } = new Logger(new ConsoleLogHandler());
        public static void Log(object message) => logger.logHandler.LogFormat(LogType.Log, null, "{0}", message);
        public static void LogException(Exception exception) => logger.logHandler.LogException(exception, null);
    }

    public enum SystemLanguage { Dutch, English, French, German, Italian, Portuguese, Russian, Spanish, Unknown }

    public static class Application
    {
        public static string dataPath = Environment.CurrentDirectory;
        public static int targetFrameRate = -1;
        internal static bool quitRequested;
        /// <summary>Stops EngineLoop's run methods; the process itself keeps running.</summary>
        public static void Quit() => quitRequested = true;
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "nl": return SystemLanguage.Dutch;
                    case "en": return SystemLanguage.English;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "it": return SystemLanguage.Italian;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ru": return SystemLanguage.Russian;
                    case "es": return SystemLanguage.Spanish;
                    default: return SystemLanguage.Unknown;
                }
            }
        }
    }

    public static class SystemInfo
    {
        /// <summary>Stable for a machine and user.</summary>
        public static string deviceUniqueIdentifier { get; } =
            Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant();
    }

    public static class Screen
    {
        /// <summary>
        /// These stay at 1280 by 720 unless code assigns them; Unity reports the real screen or
        /// window size.
        /// </summary>
        public static int width = 1280, height = 720;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
        /// <summary>
        /// Does nothing in this stub; Unity switches to the given quality level.
        /// </summary>
        public static void SetQualityLevel(int index) { }
    }

    public static class Security
    {
        /// <summary>
        /// Always returns true without any network request; Unity fetches a socket policy from the
        /// given host.
        /// </summary>
        public static bool PrefetchSocketPolicy(string ip, int atPort) => true;
    }
}
