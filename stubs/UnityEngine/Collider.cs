// Stand-in for Unity's engine: UnityEngine.Collider (only whether it takes input, via enabled).
namespace UnityEngine
{
    public class Collider : Behaviour
    {
    }
}
