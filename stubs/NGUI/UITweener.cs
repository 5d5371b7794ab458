// Stands in for NGUI's tweens (UITweener, TweenColor, TweenPosition, TweenScale): Begin starts a tween
// on the object (reusing one already there); each frame moves it on by Time.deltaTime / duration;
// at the end it disables itself and calls onFinished once (callers add it again for the next Begin).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseInOut }

	public Method method = Method.Linear;
	public float duration = 1f;
	public System.Action<UITweener> onFinished;
	float mFactor;

	void Update()
	{
		mFactor = duration > 0f ? Mathf.Clamp01(mFactor + Time.deltaTime / duration) : 1f;
		float f = method == Method.EaseInOut ? mFactor * mFactor * (3f - 2f * mFactor) : mFactor;
		OnUpdate(f);
		if (mFactor < 1f)
			return;
		enabled = false;
		System.Action<UITweener> done = onFinished;
		onFinished = null;
		if (done != null)
			done(this);
	}

	protected abstract void OnUpdate(float factor);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tw = go.GetComponent<T>() ?? go.AddComponent<T>();
		tw.duration = duration;
		tw.mFactor = 0f;
		tw.enabled = true;
		return tw;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;
	Color mColor = Color.white;

	/// <summary>The colour of the object's widget (kept here when it has none).</summary>
	public Color color
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : mColor; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; mColor = value; }
	}

	protected override void OnUpdate(float f)
	{
		float g = 1f - f;
		color = new Color(from.r * g + to.r * f, from.g * g + to.g * f, from.b * g + to.b * f, from.a * g + to.a * f);
	}

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor tc = Begin<TweenColor>(go, duration);
		tc.from = tc.color;
		tc.to = color;
		return tc;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localPosition = from * (1f - f) + to * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tp = Begin<TweenPosition>(go, duration);
		tp.from = go.transform.localPosition;
		tp.to = pos;
		return tp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = from * (1f - f) + to * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale ts = Begin<TweenScale>(go, duration);
		ts.from = go.transform.localScale;
		ts.to = scale;
		return ts;
	}
}
