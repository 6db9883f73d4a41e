// Stand-in for Unity's engine: UnityEngine.Time. One frame of the player is 1/30 s.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / 30f; }
        }
    }
}
