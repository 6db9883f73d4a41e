// Stand-in for Unity's engine: UnityEngine.AnimationCurve, always the straight line 0..1.
namespace UnityEngine
{
    public class AnimationCurve
    {
        public float Evaluate(float time)
        {
            return Mathf.Clamp01(time);
        }
    }
}
