// Stand-in for Unity's engine: UnityEngine.Input. The host sets the pointer position.
namespace UnityEngine
{
    public static class Input
    {
        private static Vector3 _mousePosition;

        public static Vector3 mousePosition
        {
            get { return _mousePosition; }
            set { _mousePosition = value; }
        }
    }
}
