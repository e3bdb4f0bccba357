/*
 * Replaces part of NGUI (a paid Unity UI package): tweens transform.localRotation between the
 * Euler angles `from` and `to`, angle by angle, so 0 to 359 on z is a full turn. Written from the
 * callers in src, not from NGUI's code.
 */
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply (float f) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f)); }

	/// <summary>Tweens go's local rotation from what it is to rot over duration seconds.</summary>
	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation tween = Get<TweenRotation>(go, duration);
		tween.from = go.transform.localRotation.eulerAngles;
		tween.to = rot.eulerAngles;
		tween.Restart();
		return tween;
	}
}
