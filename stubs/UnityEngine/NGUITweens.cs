// Stand-in for the NGUI kit's tweens: play over game time (delay, then duration) and call the finished callback once.
using UnityEngine;

/// <summary>
/// Tweens here play forward once and linearly, lacking the looping, ping-pong, easing curves and
/// reverse play of NGUI's UITweener.
/// </summary>
public class EventDelegate
{
	public delegate void Callback();
}

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	float mTime;
	EventDelegate.Callback mOnFinished;

	public void SetOnFinished(EventDelegate.Callback del) { mOnFinished = del; }
	public void ResetToBeginning() { mTime = 0f; OnUpdate(0f); }
	public void PlayForward() { enabled = true; }

	void Update()
	{
		mTime += Time.deltaTime;
		if (mTime < delay) return;
		float f = duration > 0f ? System.Math.Min(1f, (mTime - delay) / duration) : 1f;
		OnUpdate(f);
		if (f < 1f) return;
		enabled = false;
		if (mOnFinished != null) mOnFinished();
	}

	protected abstract void OnUpdate(float f);

	protected static Vector3 Lerp(Vector3 a, Vector3 b, float f)
	{
		return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localPosition = Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f);
	public Vector3 to = new Vector3(1f, 1f, 1f);

	protected override void OnUpdate(float f) { transform.localScale = Lerp(from, to, f); }
}
