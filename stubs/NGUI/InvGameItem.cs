/*
 * Replaces part of NGUI (a paid Unity UI package): one item of its inventory example, made from a
 * base item with its own quality and level. Written from the callers in src, not from NGUI's code.
 */
public class InvGameItem
{
	/// <summary>Qualities are drawn 0 to 11; Earned is the last un-lucky one, Lucky and beyond are lucky.</summary>
	public enum Quality
	{
		Earned = 11,
		Lucky = 12,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}
