// NGUI 的替身（stand-in）：TweenPosition、TweenAlpha。
// Begin 在给定的缩放后秒数内把 localPosition 或控件的 alpha 移到目标值。
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration;
    private float elapsed;

    protected abstract void Sample(float factor);

    protected void Restart(float duration)
    {
        this.duration = duration;
        elapsed = 0f;
        enabled = true;
        if (duration <= 0f)
        {
            Sample(1f);
            enabled = false;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        // Progress is linear in scaled time; NGUI's tweener by default ignores time scale and
        // shapes progress with an animation curve.
        float factor = elapsed >= duration ? 1f : elapsed / duration;
        Sample(factor);
        if (factor >= 1f)
        {
            enabled = false;
        }
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = new Vector3(from.x + (to.x - from.x) * factor, from.y + (to.y - from.y) * factor, from.z + (to.z - from.z) * factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.Restart(duration);
        return tween;
    }
}

public class TweenAlpha : UITweener
{
    public float from;
    public float to;

    protected override void Sample(float factor)
    {
        GetComponent<UIWidget>().alpha = from + (to - from) * factor;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        tween.from = go.GetComponent<UIWidget>().alpha;
        tween.to = alpha;
        tween.Restart(duration);
        return tween;
    }
}
