/*
 * Replaces part of NGUI (a paid Unity UI package): tweens transform.localPosition from `from` to
 * `to`. Written from the callers in src, not from NGUI's code.
 */
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply (float f) { transform.localPosition = Vector3.Lerp(from, to, f); }

	/// <summary>Tweens go's local position from where it is to pos over duration seconds.</summary>
	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Get<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.Restart();
		return tween;
	}
}
