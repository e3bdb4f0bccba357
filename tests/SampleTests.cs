/*
 * The ad sample screen (Sample on the DirectTap stand-in) played through Start, its buttons and the
 * back key, read from the lines it logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SampleTests : Scene, IDisposable
{
	/// <summary>
	/// Sample's own lines carry this prefix, and the plugin's lines begin with "DirectTap: ". Tests
	/// filter on the prefix to tell the two apart.
	/// </summary>
	const string T = "DIRECTTAP_UNITY ";
	Sample s;

	/// <summary>
	/// The base constructor runs first, so each test's Sample joins an empty scene that already has
	/// its camera.
	/// </summary>
	public SampleTests() { s = new GameObject("Sample").AddComponent<Sample>(); }

	// The plugin's events are static: the screen closes (OnDisable) before the scene is emptied.
	void IDisposable.Dispose() { s.enabled = false; Dispose(); }

	// The lines logged while a plays.
	static List<string> Log(Action a)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { a(); } finally { Console.SetOut(old); }
		// Empty entries are dropped, so a trailing newline does not add a blank line to the list.
		return w.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).ToList();
	}

	// Clicks the button of that row (GUI y 110 + 60 * row, 40 high).
	static void Click(int row) { Press(new Vector2(Screen.width / 2, Screen.height - 130 - 60 * row)); Release(); }

	// Each code of E and an unknown one (99) through the callback: the causes' texts, then an empty one.
	static void Causes<E>(Action<int> callback, string text, params string[] causes) where E : Enum
	{
		// Cast<int> needs E's underlying type to be int. The 99 on the end is a code that no value
		// of E uses.
		int[] codes = Enum.GetValues(typeof(E)).Cast<int>().Append(99).ToArray();
		// The comparison needs E to have exactly as many values as there are causes, in the same
		// order. For DismissCause, six values plus 99 give seven lines, and the last one is just
		// "Dismissed with ".
		Assert.Equal(causes.Append("").Select(c => T + text + c), Log(() => { foreach (int c in codes) callback(c); }));
	}

	[Fact]
	public void StartStartsServiceAwakeHooksOnDisableUnhooks()
	{
		// The first Step runs Awake and then Start, and Awake's line comes first.
		List<string> l = Log(() => Player.Step());
		Assert.Equal(T + "Awake", l[0]);
		Assert.Contains("DirectTap: start YOUR_UNITY_APPLICATION_CODE (icon size 100, icon position 'top-left', full screen orientation 2, test mode True)", l);
		Assert.Contains("DirectTap: Icon shown at 'top-left', size 75, refresh every 10000 ms", l);
		Assert.Contains("DirectTap: Banner shown at 'bottom', refresh every 10000 ms", l);
		// Row 0 is the full screen that waits. Only Sample's lines are compared, and the plugin's
		// own lines are filtered out.
		Assert.Equal(new[] { "Show FullScreen overlay", "Start waiting", "Shown", "Dismissed with close button" }.Select(x => T + x), Log(() => Click(0)).Where(x => x.StartsWith(T)));
		// Deactivating the object brings OnDisable. The listener show that follows adds no Sample
		// line, so the callbacks no longer reach it.
		l = Log(() => { s.gameObject.SetActive(false); new DirectTapPluginAndroid.FullScreen().SetUseListener(true).Show(); });
		Assert.Equal(new[] { T + "OnDisable" }, l.Where(x => x.StartsWith(T)));
	}

	[Fact]
	public void CallbacksLogCauses()
	{
		// The callbacks are called directly with int codes, so no Step is needed.
		Causes<DirectTapPluginAndroid.FailToShowCause>(s.DirectTapOnShowNotPossible, "Can't be shown because : ", "GUI error", "No applications", "All applications installed", "Not yet fully loaded");
		Causes<DirectTapPluginAndroid.DismissCause>(s.DirectTapOnDismiss, "Dismissed with ", "back button", "close button", "finish button", "download", "open url", "outside");
		Causes<DirectTapPluginAndroid.FailToReceiveCause>(s.DirectTapOnFailedToReceiveAds, "onFailedToReceiveAds because ", "no application", "applications all installed");
	}

	[Fact]
	public void ButtonsMakeTheirCalls()
	{
		Player.Step();
		// Rows 0 and 1 show the full screen and rows 2 and 3 the finish screen. Only the even rows
		// log "Start waiting".
		for (int r = 0; r < 4; r++)
		{
			List<string> l = Log(() => Click(r));
			Assert.Contains("DirectTap: " + (r < 2 ? "FullScreen" : "FinishScreen") + " shown", l);
			Assert.Equal(r % 2 == 0, l.Contains(T + "Start waiting"));
		}
		string[] kinds = { "Icon", "Banner", "LargeBanner", "LandscapeBanner" };
		for (int k = 0; k < 4; k++)
		{
			// Each kind owns five rows starting at 4 + 5k, so the icon uses rows 4 to 8 and
			// LandscapeBanner rows 19 to 23. The first position press moves the ad to p, the
			// second moves it to q, and the refresh then reports q.
			string d = "DirectTap: " + kinds[k], p = k == 0 ? "'top-right'" : "'top'", q = k == 0 ? "'top-left'" : "'bottom'";
			// show, visible twice, position twice, refresh, dismiss
			List<string> l = Log(() => { foreach (int r in new[] { 0, 1, 1, 2, 2, 4, 3 }) Click(4 + 5 * k + r); }).Where(x => x.StartsWith(d + " ")).Select(x => x.Substring(d.Length)).ToList();
			// StartsWith is used because the shown line goes on with size and refresh details.
			Assert.StartsWith(" shown at " + (k == 0 ? "'top-left'" : "'top'"), l[0]);
			Assert.Equal(new[] { " visible False", " visible True", " moved to " + p, " moved to " + q, " refreshed at " + q, " dismissed" }, l.Skip(1));
		}
	}

	[Fact]
	public void GetAdsIconThenTapOnce()
	{
		Player.Step();
		// Row 25 logs nothing before row 24 has fetched an ad. After that, only the first tap
		// registers.
		List<string> l = Log(() => { Click(25); Click(24); Click(25); Click(25); });
		Assert.Equal(new[] { T + "Get AdsIcon", "DirectTap: AdsIcon received 1 ad", T + "Click on Test ad", "DirectTap: tap Test ad" }, l);
	}

	[Fact]
	public void BackKeyReleasedShowsFinishScreenNoWait()
	{
		Player.Step();
		// Pressing Escape logs nothing, because the finish screen comes only when the key is
		// released.
		Assert.Empty(Log(() => { Player.Key(KeyCode.Escape, true); Player.Step(); }));
		List<string> l = Log(() => { Player.Key(KeyCode.Escape, false); Player.Step(); });
		Assert.Equal(new[] { "Show FinishScreen overlay No Wait when back is pressed", "Shown", "Dismissed with close button" }.Select(x => T + x), l.Where(x => x.StartsWith(T)));
	}
}
