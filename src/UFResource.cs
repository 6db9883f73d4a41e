using System;
using UnityEngine;

namespace UnityFramework.Resource
{
    /// <summary>
    /// Loads the game's assets. The shipped game reads asset bundles; here everything comes from
    /// Resources, where a bundle path names the asset without its ".bundle" extension.
    /// </summary>
    public static class UFResource
    {
        private const string BundleExtension = ".bundle";

        public static UnityEngine.Object LoadPrefab(string name)
        {
            return Resources.Load(name);
        }

        /// <summary>Loads a texture and hands it to the callback (at once here).</summary>
        public static void ReqTexture(string path, Action<Texture> callback)
        {
            if (path.EndsWith(BundleExtension))
            {
                path = path.Substring(0, path.Length - BundleExtension.Length);
            }
            callback(Resources.Load<Texture>(path));
        }
    }
}
