// Stand-in for Unity's engine: UnityEngine.Resources. There are no prefab or art files.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The game loads prefabs untyped, and text assets and textures typed. A prefab is an empty
    /// template GameObject named after the path's last part, kept out of the scene (Instantiate
    /// copies it in); a texture is blank; a text asset is the file AppContext.BaseDirectory +
    /// "Resources/" + path with any extension, null when there is none.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            GameObject prefab = new GameObject(LastPart(path));
            prefab._template = true;
            return prefab;
        }

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                return (T)(Object)LoadText(path);
            }
            Texture2D texture = new Texture2D();
            texture.name = LastPart(path);
            return (T)(Object)texture;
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
