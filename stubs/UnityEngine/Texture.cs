// Stand-in for Unity's engine: UnityEngine.Texture (no pixels).
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
