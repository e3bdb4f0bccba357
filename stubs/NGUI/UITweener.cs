/*
 * Replaces part of NGUI (a paid Unity UI package): the base of the tweens. Written from the
 * callers in src, not from NGUI's code. A tween rests until Play, PlayForward, PlayReverse or a
 * tween's Begin; then each Update moves its factor over duration seconds of game time, shaped by
 * method, applies the value, and at the end stops and runs its finished delegates.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseInOut,
		BounceIn,
	}

	public Method method = Method.Linear;
	public float duration = 1f;

	float mFactor;
	bool mForward = true;
	bool mPlaying;
	List<EventDelegate> mOnFinished = new List<EventDelegate>();

	/// <summary>Sets the tweened value for the shaped factor f (0 = from, 1 = to).</summary>
	protected abstract void Apply (float f);

	public void Play () { PlayForward(); }

	public void PlayForward () { mForward = true; mPlaying = true; }

	public void PlayReverse () { mForward = false; mPlaying = true; }

	/// <summary>Puts the value back to from; a playing tween goes on from there.</summary>
	public void ResetToBeginning ()
	{
		mFactor = 0f;
		Apply(Shape(0f));
	}

	/// <summary>Each delegate runs once at every end of the tween; an equal one is added only once.</summary>
	public void AddOnFinished (EventDelegate del)
	{
		if (!mOnFinished.Contains(del)) mOnFinished.Add(del);
	}

	/// <summary>Begin's common part: the tween of type T on go (added when missing), with the duration set.</summary>
	protected static T Get<T> (GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.duration = duration;
		return tween;
	}

	/// <summary>Plays forward from the start; with no duration the end value is applied at once.</summary>
	protected void Restart ()
	{
		mFactor = 0f;
		PlayForward();
		if (duration <= 0f) Update();
	}

	void Update ()
	{
		if (!mPlaying) return;

		// Ends within a hair of the end, so that frames adding up to duration finish it despite rounding.
		float step = (duration > 0f) ? Time.deltaTime / duration : 1f;
		mFactor += mForward ? step : -step;
		if (mForward ? mFactor >= 0.9999f : mFactor <= 0.0001f)
		{
			mFactor = mForward ? 1f : 0f;
			mPlaying = false;
		}
		Apply(Shape(mFactor));

		if (!mPlaying)
		{
			foreach (EventDelegate del in mOnFinished.ToArray()) del.Execute();
		}
	}

	float Shape (float f)
	{
		switch (method)
		{
			case Method.EaseIn: return f * f;
			case Method.EaseInOut: return f * f * (3f - 2f * f);
			case Method.BounceIn: return 1f - Bounce(1f - f);
		}
		return f;
	}

	/// <summary>A ball dropped from 1 onto 0, bouncing lower three times before it rests (0 to 1 over x).</summary>
	static float Bounce (float x)
	{
		const float k = 7.5625f;
		if (x < 1f / 2.75f) return k * x * x;
		if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return k * x * x + 0.75f; }
		if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return k * x * x + 0.9375f; }
		x -= 2.625f / 2.75f;
		return k * x * x + 0.984375f;
	}
}
