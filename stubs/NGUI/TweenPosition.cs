// Stand-in for NGUI: TweenPosition, which moves its object's local position over time.
using UnityEngine;

/// <summary>
/// Each frame moves localPosition from `from` towards `to` along animationCurve; at the end it
/// disables itself, then calls onFinished (which may Begin it again).
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public delegate void OnFinished(TweenPosition tween);

    public Vector3 from;
    public Vector3 to;
    public float duration = 1f;
    public AnimationCurve animationCurve = new AnimationCurve();
    public OnFinished onFinished;

    private float mFactor;

    /// <summary>Starts the object's tween (added if it has none) from where it is now to pos.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween.mFactor = 0f;
        tween.onFinished = null;
        tween.enabled = true;
        if (duration <= 0f)
        {
            tween.mFactor = 1f;
            go.transform.localPosition = pos;
            tween.enabled = false;
        }
        return tween;
    }

    void Update()
    {
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + Time.deltaTime / duration) : 1f;
        float value = animationCurve != null ? animationCurve.Evaluate(mFactor) : mFactor;
        transform.localPosition = Vector3.Lerp(from, to, value);
        if (mFactor >= 1f)
        {
            enabled = false;
            if (onFinished != null)
            {
                onFinished(this);
            }
        }
    }
}
