/*
 * Replaces part of NGUI (a paid Unity UI package): tweens the color of the object's SpriteRenderer
 * from `from` to `to`. Written from the callers in src, not from NGUI's code.
 */
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Apply (float f) { GetComponent<SpriteRenderer>().color = Color.Lerp(from, to, f); }

	/// <summary>Tweens the color of go's sprite from what it is to color over duration seconds.</summary>
	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor tween = Get<TweenColor>(go, duration);
		tween.from = go.GetComponent<SpriteRenderer>().color;
		tween.to = color;
		tween.Restart();
		return tween;
	}
}
