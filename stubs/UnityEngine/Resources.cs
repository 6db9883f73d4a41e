// Stand-in for Unity's engine: UnityEngine.Resources. There are no prefab or art files.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// A prefab is an empty template GameObject named after the path's last part, kept out of
    /// the scene (Instantiate copies it in); a texture is blank; a text asset is the file
    /// AppContext.BaseDirectory + "Resources/" + path with any extension, null when there is none.
    /// </summary>
    public static class Resources
    {
        /// <summary>The text asset when such a file exists, else a prefab.</summary>
        public static Object Load(string path)
        {
            TextAsset text = LoadText(path);
            if (!ReferenceEquals(text, null))
            {
                return text;
            }
            return LoadPrefab(path);
        }

        public static T Load<T>(string path) where T : Object
        {
            Type type = typeof(T);
            if (type == typeof(GameObject))
            {
                return (T)(Object)LoadPrefab(path);
            }
            if (type == typeof(TextAsset))
            {
                return (T)(Object)LoadText(path);
            }
            if (typeof(Texture).IsAssignableFrom(type))
            {
                Texture2D texture = new Texture2D();
                texture.name = LastPart(path);
                return (T)(Object)texture;
            }
            return Load(path) as T;
        }

        private static GameObject LoadPrefab(string path)
        {
            GameObject prefab = new GameObject(LastPart(path));
            prefab._template = true;
            return prefab;
        }

        private static TextAsset LoadText(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string directory = Path.GetDirectoryName(file);
            if (!Directory.Exists(directory))
            {
                return null;
            }
            string[] found = Directory.GetFiles(directory, Path.GetFileName(file) + ".*");
            if (found.Length == 0)
            {
                return null;
            }
            Array.Sort(found, StringComparer.Ordinal);
            TextAsset asset = new TextAsset(File.ReadAllText(found[0]));
            asset.name = LastPart(path);
            return asset;
        }

        private static string LastPart(string path)
        {
            int slash = path.LastIndexOf('/');
            return slash < 0 ? path : path.Substring(slash + 1);
        }
    }
}
