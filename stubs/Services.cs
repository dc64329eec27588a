// Stand-in for the Unity engine: camera, input, physics, screen, application, prefs, resources,
// audio and rendering components. Only the members that src/ and the host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class MultilineAttribute : Attribute
    {
    }

    public enum SystemLanguage
    {
        English,
        Japanese,
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        // Follows the process culture: LANG=ja_JP.UTF-8 gives Japanese.
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;

        // No store here: the URL is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
        static Rect? area;

        // The whole screen unless the host sets another.
        public static Rect safeArea
        {
            get => area ?? new Rect(0, 0, width, height);
            set => area = value;
        }
    }

    public static class Input
    {
        // Set by the host for each frame.
        public static Vector3 mousePosition;
        public static bool pressed;
        public static bool released;

        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
        public static bool GetMouseButtonUp(int button) => button == 0 && released;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

        // Half the height of the view at this depth, and the width over the height.
        float HalfHeight(float depth) => depth * MathF.Tan(fieldOfView * MathF.PI / 360);
        static float Aspect => (float)Screen.width / Screen.height;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(p.z);
            return new Vector3((p.x / (h * Aspect) + 1) / 2 * Screen.width, (p.y / h + 1) / 2 * Screen.height, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            var p = new Vector3((position.x / Screen.width * 2 - 1) * h * Aspect, (position.y / Screen.height * 2 - 1) * h, position.z);
            return transform.position + transform.rotation * p;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1));
            return new Ray(transform.position, (far - transform.position).normalized);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // No physics scene is rebuilt: the host puts the object under the pointer here.
        public static GameObject pointed;

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            Collider collider = pointed == null ? null : pointed.GetComponent<Collider>();
            hit = new RaycastHit();
            if (collider == null || !collider.enabled || !pointed.activeInHierarchy)
            {
                return false;
            }
            hit.collider = collider;
            return true;
        }
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name, texture = texture };
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        // No sound is played: the clip's name is kept for the host to print.
        public void Play()
        {
            Runtime.played.Add(clip?.name);
        }
    }

    public static class Resources
    {
        // Resources/<path>.png as a Texture2D, .wav as an AudioClip, beside the build.
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            if (File.Exists(file + ".png"))
            {
                byte[] png = File.ReadAllBytes(file + ".png");
                return new Texture2D { name = name, width = BigEndian(png, 16), height = BigEndian(png, 20) };
            }
            return File.Exists(file + ".wav") ? new AudioClip { name = name } : null;
        }

        static int BigEndian(byte[] b, int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
    }

    // Kept in playerprefs.txt in the working directory, a key=value a line.
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) => Values[key] = value;
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int v) ? v : defaultValue;
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame the host builds the named scene.
        public static void LoadScene(string sceneName)
        {
            Runtime.pending = sceneName;
        }
    }
}
