// Stand-in for the Unity engine and the Android device: only the members the scripts use.
using System;
using System.IO;

namespace UnityEngine {
    public class MonoBehaviour { }

    public class SerializeField : Attribute { }

    public static class Application {
        public static void OpenURL (string url) {
            Console.WriteLine("Opened " + url);
        }

        public static void Quit () {
            Console.WriteLine("Quit");
        }
    }

    public static class PlayerPrefs {
        public static void SetInt (string key, int value) {
            Directory.CreateDirectory("PlayerPrefs");
            File.WriteAllText(Path.Combine("PlayerPrefs", key), value.ToString());
        }

        public static int GetInt (string key) {
            string path = Path.Combine("PlayerPrefs", key);
            return File.Exists(path) ? int.Parse(File.ReadAllText(path)) : 0;
        }
    }

    public class AndroidJavaObject : IDisposable {
        public T GetStatic<T> (string field) {
            // Unity reads the Java field; here SDK_INT comes from the ANDROID_SDK_INT variable,
            // else 0.
            if (field == "SDK_INT")
                return (T)(object)int.Parse(Environment.GetEnvironmentVariable("ANDROID_SDK_INT") ?? "0");
            return (T)(object)new AndroidJavaObject();
        }

        /// <summary>
        /// Prints the call and returns default; Unity invokes the Java method.
        /// </summary>
        public T Call<T> (string method, params object[] args) {
            Console.WriteLine(method + "(" + string.Join(", ", args) + ")");
            return default;
        }

        public void Dispose () { }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass (string className) { }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene (string name) {
            Console.WriteLine("Loaded scene " + name);
        }
    }
}
