using UnityEngine;

namespace UnityFramework.Runtime
{
    /// <summary>
    /// The framework's single door to creating and destroying scene objects and materials.
    /// </summary>
    public static class UFRuntime
    {
        public static Object Instantiate(Object original)
        {
            return Object.Instantiate(original);
        }

        /// <summary>Copies a GameObject, under the original's parent when keepParent is set.</summary>
        public static GameObject Instantiate(GameObject original, bool keepParent)
        {
            GameObject copy = Object.Instantiate(original) as GameObject;
            if (keepParent)
            {
                copy.transform.parent = original.transform.parent;
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }

        /// <summary>A new material drawing the texture with the shader.</summary>
        public static Material GetMaterial(Texture texture, Shader shader, string name = "")
        {
            Material material = new Material(shader);
            material.mainTexture = texture;
            material.name = name;
            return material;
        }
    }
}
