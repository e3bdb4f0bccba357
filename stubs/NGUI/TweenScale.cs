/*
 * Replaces part of NGUI (a paid Unity UI package): tweens transform.localScale from `from` to `to`.
 * Written from the callers in src, not from NGUI's code.
 */
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Apply (float f) { transform.localScale = Vector3.Lerp(from, to, f); }

	/// <summary>Tweens go's local scale from what it is to scale over duration seconds.</summary>
	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Get<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.Restart();
		return tween;
	}
}
