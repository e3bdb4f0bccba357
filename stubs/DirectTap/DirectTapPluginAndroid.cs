/*
 * A plain stand-in for the DirectTap Android ad plugin and its ad service, which cannot be reached
 * here. It keeps the members the ad sample (Sample.cs) calls and logs each call through Debug.Log
 * ("DirectTap: ..."). Starter.Start() starts the service; the icon and the banners remember the
 * one shown of each kind, which the static calls act on; the full and finish screens report
 * through the callbacks as a shown and closed overlay; AdsIcon hands out one test ad in test mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class DirectTapPluginAndroid
{
	public enum FailToShowCause { GUI_ERROR = 1, NO_APPLICATION, ALL_INSTALLED, NOT_LOADED_FULLY }
	public enum DismissCause { BACK_BUTTON = 1, CLOSE_BUTTON, FINISH_BUTTON, DOWNLOAD, OPEN_BROWSER, OUTSIDE }
	public enum FailToReceiveCause { NO_APPLICATION = 1, ALL_INSTALLED }

	public static event Action onStartWaiting;
	public static event Action onShow;
	public static event Action<int> onShowNotPossible;
	public static event Action<int> onDismiss;
	public static event Action<List<DirectTapAd>> onReceiveAds;
	public static event Action<int> onFailedToReceiveAds;
	/// <summary>Asked after onShowNotPossible; true makes the application quit.</summary>
	public static Func<int, bool> isQuitOnShowNotPossible;

	// The service, set by Starter.Start().
	static bool started;
	static bool testMode;
	static int iconSize;
	static string iconPosition;

	static void Log (string text) { Debug.Log("DirectTap: " + text); }

	public class Starter
	{
		string appCode;
		int size;
		string position;
		int orientation;
		bool test;

		public Starter (string appCode) { this.appCode = appCode; }
		public Starter SetIconSize (int size) { this.size = size; return this; }
		public Starter SetIconPosition (string position) { this.position = position; return this; }
		public Starter SetFullScreenOrientation (int orientation) { this.orientation = orientation; return this; }
		public Starter SetTestMode (bool test) { this.test = test; return this; }

		public void Start ()
		{
			started = true;
			testMode = test;
			iconSize = size;
			iconPosition = position;
			Log("start " + appCode + " (icon size " + size + ", icon position " + position
				+ ", full screen orientation " + orientation + ", test mode " + test + ")");
		}
	}

	/// <summary>The shown ad of one kind (the icon or a banner): its place and whether it is visible.</summary>
	class View
	{
		string kind;
		bool shown;
		string position;
		bool visible;

		public View (string kind) { this.kind = kind; }

		public void Show (string position, string details)
		{
			shown = true;
			visible = true;
			this.position = position;
			Log(kind + " shown at " + position + details);
		}

		public void MakeVisible (bool visible)
		{
			if (shown) this.visible = visible;
			Log(shown ? kind + " visible " + visible : "no " + kind + " to make visible");
		}

		public void ChangePosition (string position)
		{
			if (shown) this.position = position;
			Log(shown ? kind + " moved to " + position : "no " + kind + " to move");
		}

		public void Dismiss ()
		{
			Log(shown ? kind + " dismissed" : "no " + kind + " to dismiss");
			shown = false;
		}

		public void Refresh ()
		{
			Log(shown ? kind + " refreshed at " + position + (visible ? "" : " (hidden)") : "no " + kind + " to refresh");
		}
	}

	static string Every (long interval) { return (interval > 0) ? ", refresh every " + interval + " ms" : ""; }

	public class Icon
	{
		static View view = new View("Icon");
		long interval;
		int size;

		public Icon SetRefreshTimeInterval (long interval) { this.interval = interval; return this; }
		public Icon SetIconSize (int size) { this.size = size; return this; }
		/// <summary>Shows the icon at the position given to the Starter, in this size or the Starter's.</summary>
		public void Show () { view.Show(iconPosition, ", size " + (size > 0 ? size : iconSize) + Every(interval)); }

		public static void MakeVisible (bool visible) { view.MakeVisible(visible); }
		public static void ChangePosition (string position) { view.ChangePosition(position); }
		public static void Dismiss () { view.Dismiss(); }
		public static void Refresh () { view.Refresh(); }
	}

	public class Banner
	{
		static View view = new View("Banner");
		long interval;
		string position = "'bottom'";

		public Banner SetRefreshTimeInterval (long interval) { this.interval = interval; return this; }
		public Banner SetBannerPosition (string position) { this.position = position; return this; }
		public void Show () { view.Show(position, Every(interval)); }

		public static void MakeVisible (bool visible) { view.MakeVisible(visible); }
		public static void ChangePosition (string position) { view.ChangePosition(position); }
		public static void Dismiss () { view.Dismiss(); }
		public static void Refresh () { view.Refresh(); }
	}

	public class LargeBanner
	{
		static View view = new View("LargeBanner");
		string position = "'bottom'";

		public LargeBanner SetBannerPosition (string position) { this.position = position; return this; }
		public void Show () { view.Show(position, ""); }

		public static void MakeVisible (bool visible) { view.MakeVisible(visible); }
		public static void ChangePosition (string position) { view.ChangePosition(position); }
		public static void Dismiss () { view.Dismiss(); }
		public static void Refresh () { view.Refresh(); }
	}

	public class LandscapeBanner
	{
		static View view = new View("LandscapeBanner");
		string position = "'bottom'";

		public LandscapeBanner SetBannerPosition (string position) { this.position = position; return this; }
		public void Show () { view.Show(position, ""); }

		public static void MakeVisible (bool visible) { view.MakeVisible(visible); }
		public static void ChangePosition (string position) { view.ChangePosition(position); }
		public static void Dismiss () { view.Dismiss(); }
		public static void Refresh () { view.Refresh(); }
	}

	/// <summary>
	/// A full-screen overlay. Not started: not possible (NOT_LOADED_FULLY). Started: shown, and,
	/// since no one sees it here, closed with the close button at once. The callbacks fire only
	/// with the listener on; onStartWaiting only without noWait.
	/// </summary>
	static void ShowOverlay (string kind, bool useListener, bool noWait)
	{
		if (!started)
		{
			Log(kind + " not possible: " + FailToShowCause.NOT_LOADED_FULLY);
			if (!useListener) return;
			if (onShowNotPossible != null) onShowNotPossible((int)FailToShowCause.NOT_LOADED_FULLY);
			if (isQuitOnShowNotPossible != null && isQuitOnShowNotPossible((int)FailToShowCause.NOT_LOADED_FULLY)) Application.Quit();
			return;
		}
		if (!noWait)
		{
			Log(kind + " waiting");
			if (useListener && onStartWaiting != null) onStartWaiting();
		}
		Log(kind + " shown");
		if (useListener && onShow != null) onShow();
		Log(kind + " dismissed: " + DismissCause.CLOSE_BUTTON);
		if (useListener && onDismiss != null) onDismiss((int)DismissCause.CLOSE_BUTTON);
	}

	public class FullScreen
	{
		bool useListener;
		bool noWait;

		public FullScreen SetUseListener (bool useListener) { this.useListener = useListener; return this; }
		public FullScreen SetNoWait (bool noWait) { this.noWait = noWait; return this; }
		public void Show () { ShowOverlay("FullScreen", useListener, noWait); }
	}

	public class FinishScreen
	{
		bool useListener;
		bool noWait;

		public FinishScreen SetUseListener (bool useListener) { this.useListener = useListener; return this; }
		public FinishScreen SetNoWait (bool noWait) { this.noWait = noWait; return this; }
		public void Show () { ShowOverlay("FinishScreen", useListener, noWait); }
	}

	/// <summary>Asks the service for ads to show as icons: one test ad in test mode, none otherwise.</summary>
	public class AdsIcon
	{
		public void Get ()
		{
			if (started && testMode)
			{
				Log("AdsIcon received 1 ad");
				if (onReceiveAds != null) onReceiveAds(new List<DirectTapAd> { new DirectTapAd("Test ad") });
			}
			else
			{
				Log("AdsIcon failed: " + FailToReceiveCause.NO_APPLICATION);
				if (onFailedToReceiveAds != null) onFailedToReceiveAds((int)FailToReceiveCause.NO_APPLICATION);
			}
		}
	}

	public class DirectTapAd
	{
		public string Name { get; private set; }

		internal DirectTapAd (string name) { Name = name; }

		public void Tap () { Log("tap " + Name); }
	}
}
