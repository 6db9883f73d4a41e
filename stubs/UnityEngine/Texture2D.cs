// Stand-in for Unity's engine: UnityEngine.Texture2D (no pixels).
namespace UnityEngine
{
    public class Texture2D : Texture
    {
    }
}
