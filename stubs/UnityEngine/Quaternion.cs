// Stand-in for Unity's engine: UnityEngine.Quaternion. The game only ever sets the identity and
// reads no component of it, so it holds none.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
