/*
 * Replaces part of NGUI (a paid Unity UI package): its helper functions the scripts call. Written
 * from the callers in src, not from NGUI's code.
 */
public static class NGUITools
{
	/// <summary>A random integer from min to max, both included.</summary>
	public static int RandomRange (int min, int max)
	{
		return UnityEngine.Random.Range(min, max + 1);
	}
}
