// Plain stand-in for Unity's engine (UnityEngine): only the members that the plugin calls.
// A bundle file here is plain text: the names of the assets it holds, one to a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> created = new List<Object>();

        public string name;

        public Object()
        {
            created.Add(this);
        }

        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Object
    {
        public AudioClip clip;
    }

    public class AssetBundle : Object
    {
        string[] assets;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            return new AssetBundle { assets = File.ReadAllLines(path) };
        }

        public T LoadAsset<T>(string name) where T : Object, new()
        {
            // The engine names an imported clip after its file, without the extension.
            if (!assets.Contains(name)) return null;
            return new T { name = Path.GetFileNameWithoutExtension(name) };
        }
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.created.OfType<T>().ToArray();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
