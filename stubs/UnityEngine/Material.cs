// Stand-in for Unity's engine: UnityEngine.Material, a shader and its named textures.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private const string MainTextureName = "_MainTex";

        private readonly Dictionary<string, Texture> _textures = new Dictionary<string, Texture>();
        /// <summary>The shader only names how the texture would be drawn, so it is not kept.</summary>
        public Material(Shader shader)
        {
        }

        public Texture mainTexture
        {
            get { return GetTexture(MainTextureName); }
            set { SetTexture(MainTextureName, value); }
        }

        /// <summary>The texture set under that name, or null.</summary>
        public Texture GetTexture(string propertyName)
        {
            Texture texture;
            return _textures.TryGetValue(propertyName, out texture) ? texture : null;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            _textures[propertyName] = texture;
        }
    }
}
