// Stand-in for the game engine's input, clock, screen, resources, saved settings, console and
// application calls, and for the phone's Java side that the scripts reach through
// AndroidJavaClass: its gallery writes images into a camera-roll folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    // The player sets the touches of each frame; a touch also moves and presses the mouse.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static int touchCount => touches.Length;
        public static DeviceOrientation deviceOrientation => Screen.width > Screen.height ? DeviceOrientation.LandscapeLeft : DeviceOrientation.Portrait;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && touchCount > 0 && touches[0].phase == TouchPhase.Began;
        public static bool GetMouseButton(int button) => button == 0 && touchCount > 0 && touches[0].phase != TouchPhase.Ended;
    }

    public static class Time
    {
        public const float deltaTime = 1 / 30f;
        public static float time => Engine.frame * deltaTime;
    }

    public static class Screen
    {
        public static int width = 480, height = 800;
    }

    public class AsyncOperation { }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset;
    }

    public static class Resources
    {
        // Set beside the running assembly by Engine.Reset, unless set after it.
        public static string Folder;

        // The file whose name, less its last extension, is the path: a PNG is a Texture2D, any other a TextAsset.
        public static Object Load(string path)
        {
            var dir = Path.Combine(Folder, Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name) : null;
            if (file == null) return null;
            if (Path.GetExtension(file) != ".png") return new TextAsset { name = name, text = File.ReadAllText(file) };
            var texture = new Texture2D(2, 2) { name = name };
            texture.LoadImage(File.ReadAllBytes(file));
            return texture;
        }

        public static ResourceRequest LoadAsync(string path) => new ResourceRequest { asset = Load(path) };

        // Every live object, inactive ones too, in an array of the type asked for.
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var found = Engine.objects.Where(type.IsInstanceOfType).ToArray();
            var array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
        public static void LogError(object message) => Engine.Print("error: " + message);
        public static void LogException(Exception exception, Object context) =>
            Engine.Print("exception: " + exception.GetType().Name + ": " + exception.Message);
    }

    // Scene loads happen at the end of the frame.
    public static class Application
    {
        public static void LoadLevel(int index) => Engine.Load(index, false);

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Engine.Load(index, false);
            return new AsyncOperation();
        }

        public static AsyncOperation LoadLevelAdditiveAsync(int index)
        {
            Engine.Load(index, true);
            return new AsyncOperation();
        }

        public static void OpenURL(string url) => Engine.Print("url: " + url);
    }

    public class WWW
    {
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    // The phone's activity: saveImageFromUnity writes into the camera roll and sets messageSuccess.
    public class AndroidJavaObject
    {
        public static string CameraRoll = "camera_roll";
        bool messageSuccess;

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "saveImageFromUnity") throw new Exception("No Java method " + methodName);
            var path = Path.Combine(CameraRoll, (string)args[1]);
            try
            {
                Directory.CreateDirectory(CameraRoll);
                File.WriteAllBytes(path, (byte[])args[0]);
                messageSuccess = true;
                Engine.Print("saved: " + path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                messageSuccess = false;
            }
        }

        public T Get<T>(string fieldName) =>
            fieldName == "messageSuccess" ? (T)(object)messageSuccess : throw new Exception("No Java field " + fieldName);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) => this.className = className;

        public T GetStatic<T>(string fieldName) => className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity"
            ? (T)(object)new AndroidJavaObject()
            : throw new Exception("No Java field " + className + "." + fieldName);
    }
}
