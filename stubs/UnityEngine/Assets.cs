// Stands in for the Unity engine: assets, Resources, PlayerPrefs, Application, Debug, Screen, Input, Physics and no-op rendering/audio.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat { ARGB32, ARGB4444 }
    public enum RenderTextureFormat { ARGB32 }

    public class Texture2D : Texture
    {
        internal byte[] data;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        /// <summary>
        /// Returns the bytes last passed to LoadImage, or an empty array, whereas Unity encodes the
        /// texture's pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return data ?? new byte[0]; }
        /// <summary>
        /// Always returns true in this stub, where Unity returns false for data it cannot decode;
        /// only a PNG header sets width and height here.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            if (bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == (byte)'P')
            {
                width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
                height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
            }
            return true;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture active { get; set; }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class Shader : Object { }

    public class Material : Object
    {
        public Material(Shader shader) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename) { }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                var cam = (Camera)FindObjectOfType(typeof(Camera));
                // Unity returns null when no camera is tagged MainCamera, but this stub creates a
                // new camera object instead.
                return cam != null ? cam : new GameObject("Main Camera").AddComponent<Camera>();
            }
        }
        public RenderTexture targetTexture { get; set; }
        public void Render() { }
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(pos, new Vector3(0, 0, 1)); }
    }

    public class AudioClip : Object { }
    public class AudioListener : Behaviour { }
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Collider : Component { }
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; }
    }

    public static class Physics
    {
        // Hits every collider on the objects the host put under the current (or last) touch.
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            var hits = new List<RaycastHit>();
            foreach (var go in Input.targets)
                if (go != null && go.activeInHierarchy)
                    foreach (var c in go.GetComponents<Collider>())
                        hits.Add(new RaycastHit { m_collider = c });
            return hits.ToArray();
        }
    }

    public static class Input
    {
        internal static bool touching, released, releasedNow;
        internal static Vector2 touchPos;
        internal static GameObject[] targets = new GameObject[0];

        internal static void BeginFrame()
        {
            releasedNow = released;
            released = false;
        }

        public static int touchCount { get { return touching ? 1 : 0; } }
        public static Touch GetTouch(int index)
        {
            if (!touching || index != 0) throw new ArgumentException("Index out of bounds.");
            return new Touch { position = touchPos };
        }
        public static bool GetMouseButton(int button) { return button == 0 && touching; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && releasedNow; }
        public static Vector3 mousePosition { get { return touchPos; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280 in this stub, whereas Unity reports the actual screen size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
        public static Resolution currentResolution { get { return new Resolution { width = 720, height = 1280 }; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
    }

    public static class Application
    {
        static string dataPath = Path.Combine(AppContext.BaseDirectory, "data");
        public static string persistentDataPath
        {
            get { return dataPath; }
            internal set { dataPath = value; PlayerPrefs.prefs = null; }
        }
        public static string version { get { return "1.0.0"; } }
        public static bool isMobilePlatform { get { return true; } }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void Quit() { Debug.Log("Application.Quit"); EngineHost.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, string> prefs;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                    prefs = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return prefs;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }

        /// <summary>
        /// Writes the file at once, where Unity keeps changes in memory until PlayerPrefs.Save or
        /// quit.
        /// </summary>
        public static void SetString(string key, string value) { Prefs[key] = value; Save(); }
        public static string GetString(string key) { return Prefs.TryGetValue(key, out var v) ? v : ""; }
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
    }

    public static class Resources
    {
        internal static string root = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Object Load(string path)
        {
            return prefabs.TryGetValue(path, out var go) && go != null ? go : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            var t = typeof(T);
            if (t == typeof(TextAsset))
            {
                string file = Path.Combine(root, path + ".txt");
                return File.Exists(file) ? (T)(Object)new TextAsset(File.ReadAllText(file)) : null;
            }
            // Gives a blank 64 by 64 texture even when no such asset exists, where Unity returns
            // null.
            if (t == typeof(Texture) || t == typeof(Texture2D)) return (T)(Object)new Texture2D(64, 64) { name = Path.GetFileName(path) };
            if (t == typeof(Shader)) return (T)(Object)new Shader { name = Path.GetFileName(path) };
            return Load(path) as T;
        }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }
}
