/*
 * Drives a demo of the DirectTap Android ad plugin: Start launches the service and shows an icon
 * and a banner, OnGUI draws a column of buttons that each make one plugin call, and Update opens
 * the finish screen when the back key is released. Awake hooks the plugin's static callback events
 * to handlers that turn integer cause codes into log text, and OnDisable unhooks them. The
 * callbacks and the GUI share only directTapAd, which is set when ads arrive and consumed by the
 * Tap button. Four pairs of booleans alternate the arguments of the visibility and position
 * buttons, and every message goes through writeLog.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sample : MonoBehaviour {

	/// <summary>
	/// Prefix for every log line; the trailing space separates it from the message, so device logs
	/// can be filtered on this tag.
	/// </summary>
	private const string DIRECTTAP_TAB = "DIRECTTAP_UNITY ";
	
	/// <summary>
	/// Next argument for the matching MakeVisible call; each starts false and flips after every
	/// press, so the first press sends false, the second true, and so on.
	/// </summary>
	private bool iconVisible;
	private bool bannerVisible;
	private bool largeBannerVisible;
	private bool landscapeBannerVisible;
	/// <summary>
	/// First ad from the latest onReceiveAds callback; while it is non-null, OnGUI draws a button
	/// that taps it.
	/// </summary>
	private DirectTapPluginAndroid.DirectTapAd directTapAd;
	
	// It is Dummy
	private string applicationCode = "YOUR_UNITY_APPLICATION_CODE";
	private bool testMode = true;
	/// <summary>
	/// Passed unchanged to SetFullScreenOrientation in Start.
	/// </summary>
	private int orientation = 2;
	/// <summary>
	/// Position toggles: while true, the matching ChangePosition call sends the first of its two
	/// positions (top-right for the icon, top for the banners), and each press flips it.
	/// </summary>
	private bool iconPosition = true;
	private bool bannerPosition = true;
	private bool largeBannerPosition = true;
	private bool landscapeBannerPosition = true;

	/// <summary>
	/// Plugin calls run only on an Android device, not in the Editor, so nothing is started on
	/// other platforms.
	/// </summary>
	void Start(){
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor ){
			// Attaches the current thread to the Java VM before any plugin call reaches Java
			// through JNI.
			AndroidJNI.AttachCurrentThread ();
			
			writeLog("Start Direct-Tap SDK");
			// The service is configured and started first, before the Icon and Banner below are
			// shown; position strings here and below keep their inner single quotes.
			new DirectTapPluginAndroid.Starter(applicationCode)
				// ONLY Icon
				.SetIconSize(100)	
				.SetIconPosition("'top-left'")
				.SetFullScreenOrientation(orientation)
				.SetTestMode(testMode)
			.Start();

			writeLog("Show Icon");
			new DirectTapPluginAndroid.Icon()
				.SetRefreshTimeInterval(10000L)
				.SetIconSize(75)
			.Show();

			writeLog("Show Large Banner");
			new DirectTapPluginAndroid.Banner()
			.SetRefreshTimeInterval(10000L)
			.Show();
		}
	}

    /// <summary>
    /// Awake runs before Start, so the handlers are in place before the service starts;
    /// isQuitOnShowNotPossible is assigned rather than added, so it replaces any earlier handler.
    /// </summary>
    void Awake()
    {
        writeLog("Awake");

        DirectTapPluginAndroid.onStartWaiting += DirectTapOnStartWaiting;
        DirectTapPluginAndroid.onShow += DirectTapOnShow;
        DirectTapPluginAndroid.onShowNotPossible += DirectTapOnShowNotPossible;
        DirectTapPluginAndroid.onDismiss += DirectTapOnDismiss;
        DirectTapPluginAndroid.isQuitOnShowNotPossible = HandleDirectTapOnShowNotPossible;
        DirectTapPluginAndroid.onReceiveAds += DirectTapOnReceiveAds;
        DirectTapPluginAndroid.onFailedToReceiveAds += DirectTapOnFailedToReceiveAds;
    }

    /// <summary>
    /// Removes the handlers added in Awake; the isQuitOnShowNotPossible assignment stays as it is.
    /// </summary>
    private void OnDisable()
    {
        writeLog("OnDisable");
        DirectTapPluginAndroid.onStartWaiting -= DirectTapOnStartWaiting;
        DirectTapPluginAndroid.onShow -= DirectTapOnShow;
        DirectTapPluginAndroid.onShowNotPossible -= DirectTapOnShowNotPossible;
        DirectTapPluginAndroid.onDismiss -= DirectTapOnDismiss;
        DirectTapPluginAndroid.onReceiveAds -= DirectTapOnReceiveAds;
        DirectTapPluginAndroid.onFailedToReceiveAds -= DirectTapOnFailedToReceiveAds;
    }

	public void DirectTapOnStartWaiting(){
		writeLog("Start waiting");
	}

    public void DirectTapOnShow()
    {
        writeLog("Shown");
    }

    /// <summary>
    /// A code outside the four listed causes leaves causeString empty, and the log line then ends
    /// right after the colon.
    /// </summary>
    public void DirectTapOnShowNotPossible(int cause)
    {
    	string causeString = string.Empty;
        switch (cause)
        {
            case (int)DirectTapPluginAndroid.FailToShowCause.GUI_ERROR: causeString = "GUI error"; break;
            case (int)DirectTapPluginAndroid.FailToShowCause.NO_APPLICATION: causeString = "No applications"; break;
            case (int)DirectTapPluginAndroid.FailToShowCause.ALL_INSTALLED: causeString = "All applications installed"; break;
            case (int)DirectTapPluginAndroid.FailToShowCause.NOT_LOADED_FULLY: causeString = "Not yet fully loaded"; break;
        }
        writeLog("Can't be shown because : " + causeString);
    }

    /// <summary>
    /// Whenever the plugin invokes this hook, the application is asked to quit, and false is
    /// returned for every cause.
    /// </summary>
    public bool HandleDirectTapOnShowNotPossible(int cause)
    {
        Application.Quit ();
        return false;
    }

    /// <summary>
    /// Same mapping as above for six dismiss causes; an unknown code logs an empty cause.
    /// </summary>
    public void DirectTapOnDismiss(int cause)
    {
        string dismissCause = string.Empty;
        switch (cause)
        {
            case (int)DirectTapPluginAndroid.DismissCause.BACK_BUTTON: dismissCause = "back button"; break;
            case (int)DirectTapPluginAndroid.DismissCause.CLOSE_BUTTON: dismissCause = "close button"; break;
            case (int)DirectTapPluginAndroid.DismissCause.FINISH_BUTTON: dismissCause = "finish button"; break;
            case (int)DirectTapPluginAndroid.DismissCause.DOWNLOAD: dismissCause = "download"; break;
            case (int)DirectTapPluginAndroid.DismissCause.OPEN_BROWSER: dismissCause = "open url"; break;
            case (int)DirectTapPluginAndroid.DismissCause.OUTSIDE: dismissCause = "outside"; break;
        }
        writeLog("Dismissed with " + dismissCause);
    }

    /// <summary>
    /// Keeps only the first ad of the received list, replacing any earlier one; OnGUI then shows
    /// its Tap button.
    /// </summary>
    public void DirectTapOnReceiveAds(List<DirectTapPluginAndroid.DirectTapAd> listAds)
    {
        directTapAd = listAds[0];
    }

    /// <summary>
    /// Only two failure causes have text; any other code logs an empty reason.
    /// </summary>
    public void DirectTapOnFailedToReceiveAds(int cause)
    {
    	string failToReceiveCause = string.Empty;
    	switch(cause){
    		case (int) DirectTapPluginAndroid.FailToReceiveCause.NO_APPLICATION : failToReceiveCause = "no application"; break;
    		case (int) DirectTapPluginAndroid.FailToReceiveCause.ALL_INSTALLED : failToReceiveCause = "applications all installed"; break;
    	}
        writeLog("onFailedToReceiveAds because " + failToReceiveCause);
    }

    void writeLog(string log)
    {
        Debug.Log(DIRECTTAP_TAB + log);
    }

    /// <summary>
    /// Lays out one centred column: every control is 300 wide and 40 tall, and each row moves 60
    /// down, leaving 20 between rows; in each Rect labelXPos is the vertical coordinate and
    /// labelYPos the height.
    /// </summary>
    void OnGUI(){
    	
    	GUIStyle style = new GUIStyle();
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = Color.white;
        style.wordWrap = true;
    	
    	float labelHeight = 60f;
        float labelWidth = 300f;
        float labelYPos = 40;
        float labelXPos = 50f;
        
        // Screen.width/2 is integer division done before the float subtraction; on a 1081-wide
        // screen this gives 540 - 150 = 390.
        float labelLeft = Screen.width/2 - labelWidth/2;
        
        // The title sits at y 50; the first button follows at 110, the second at 170.
        GUI.Label(new Rect(labelLeft, labelXPos, labelWidth, labelYPos), "DirectTap Unity Sample App", style);
    	
    	labelXPos += labelHeight;
    	// GUI.Button returns true only in the OnGUI pass where the click is released, so each Show
    	// runs once per press.
    	if(GUI.Button(new Rect(labelLeft, labelXPos, labelWidth, labelYPos), "Show FullScreen")){
    		writeLog("Show FullScreen overlay");
    		new DirectTapPluginAndroid.FullScreen()
				.SetUseListener(true)
				.SetNoWait(false)
			.Show();
    	}
    	
    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft, labelXPos, labelWidth, labelYPos), "Show FullScreen No Wait")){
    		writeLog("Show FullScreen overlay No Wait");
    		new DirectTapPluginAndroid.FullScreen()
				.SetUseListener(true)
				.SetNoWait(true)
			.Show();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft, labelXPos, labelWidth, labelYPos), "Show FinishScreen")){
    		writeLog("Show FinishScreen overlay");
    		new DirectTapPluginAndroid.FinishScreen()
				.SetUseListener(true)
				.SetNoWait(false)
			.Show();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft, labelXPos, labelWidth, labelYPos), "Show FinishScreen No Wait")){
    		writeLog("Show FinishScreen overlay No Wait");
    		new DirectTapPluginAndroid.FinishScreen()
				.SetUseListener(true)
				.SetNoWait(true)
			.Show();
    	}

   		labelXPos += labelHeight;
    	// Icon and LargeBanner rows shift 20 left and Banner and LandscapeBanner rows 20 right, so
    	// the groups are staggered.
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Show Icon")){
    		writeLog("Show Icon");
    		new DirectTapPluginAndroid.Icon()
				.Show();
    	}

   		labelXPos += labelHeight;
    	// Logs the value being sent, then flips it for the next press.
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Make Icon visible on/off")){
    		writeLog("Make Icon visible " + iconVisible);
    		DirectTapPluginAndroid.Icon.MakeVisible(iconVisible);
    		iconVisible = !iconVisible;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Change Icon position")){
    		writeLog("Change Icon position " + iconPosition);
    		// Sends top-right while iconPosition is true and top-left on the next press,
    		// alternating from then on.
    		DirectTapPluginAndroid.Icon.ChangePosition(iconPosition ? "'top-right'" : "'top-left'");
    		iconPosition = !iconPosition;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Dismiss Icon")){
    		writeLog("Dismiss Icon");
    		DirectTapPluginAndroid.Icon.Dismiss();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Refresh Icon")){
    		writeLog("Refresh Icon");
    		DirectTapPluginAndroid.Icon.Refresh();
    	}

		labelXPos += labelHeight;
    	// Shows the banner at the top; the first press of Change Banner position also sends top,
    	// since bannerPosition starts true.
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Show Banner")){
    		writeLog("Show Banner");
    		new DirectTapPluginAndroid.Banner()
				.SetBannerPosition("'top'")
			.Show();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Make Banner visible on/off")){
    		// Unlike the icon toggle, this log line leaves out the value being sent.
    		writeLog("Make Banner visible");
    		DirectTapPluginAndroid.Banner.MakeVisible(bannerVisible);
    		bannerVisible = !bannerVisible;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Change Banner position")){
    		writeLog("Change Banner position " + bannerPosition);
    		DirectTapPluginAndroid.Banner.ChangePosition(bannerPosition ? "'top'" : "'bottom'");
    		bannerPosition = !bannerPosition;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Dismiss Banner")){
    		writeLog("Dismiss Banner");
    		DirectTapPluginAndroid.Banner.Dismiss();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Refresh Banner")){
    		writeLog("Refresh Banner");
    		DirectTapPluginAndroid.Banner.Refresh();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Show LargeBanner")){
    		writeLog("Show LargeBanner");
    		new DirectTapPluginAndroid.LargeBanner()
				.SetBannerPosition("'top'")
			.Show();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Make LargeBanner visible on/off")){
    		writeLog("Make LargeBanner visible");
    		DirectTapPluginAndroid.LargeBanner.MakeVisible(largeBannerVisible);
    		largeBannerVisible = !largeBannerVisible;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Change LargeBanner position")){
    		writeLog("Change LargeBanner position " + largeBannerPosition);
    		DirectTapPluginAndroid.LargeBanner.ChangePosition(largeBannerPosition ? "'top'" : "'bottom'");
    		largeBannerPosition = !largeBannerPosition;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Dismiss LargeBanner")){
    		writeLog("Dismiss LargeBanner");
    		DirectTapPluginAndroid.LargeBanner.Dismiss();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Refresh LargeBanner")){
    		writeLog("Refresh LargeBanner");
    		DirectTapPluginAndroid.LargeBanner.Refresh();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Show LandscapeBanner")){
    		writeLog("Show LandscapeBanner");
    		new DirectTapPluginAndroid.LandscapeBanner()
				.SetBannerPosition("'top'")
			.Show();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Make LandscapeBanner visible on/off")){
    		writeLog("Make LandscapeBanner visible");
    		DirectTapPluginAndroid.LandscapeBanner.MakeVisible(landscapeBannerVisible);
    		landscapeBannerVisible = !landscapeBannerVisible;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Change LandscapeBanner position")){
    		writeLog("Change LandscapeBanner position " + landscapeBannerPosition);
    		DirectTapPluginAndroid.LandscapeBanner.ChangePosition(landscapeBannerPosition ? "'top'" : "'bottom'");
    		landscapeBannerPosition = !landscapeBannerPosition;
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Dismiss LandscapeBanner")){
    		writeLog("Dismiss LandscapeBanner");
    		DirectTapPluginAndroid.LandscapeBanner.Dismiss();
    	}

    	labelXPos += labelHeight;
    	if(GUI.Button(new Rect(labelLeft + 20, labelXPos, labelWidth , labelYPos), "Refresh LandscapeBanner")){
    		writeLog("Refresh LandscapeBanner");
    		DirectTapPluginAndroid.LandscapeBanner.Refresh();
    	}

    	labelXPos += labelHeight;
    	// Clears the stored ad first, which hides the Tap button until DirectTapOnReceiveAds
    	// stores a new one.
    	if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Get AdsIcon")){
    		writeLog("Get AdsIcon");
    		directTapAd = null;
    		new DirectTapPluginAndroid.AdsIcon().Get();
    	}

    	// This row is drawn only while an ad is stored, so the column grows by one row after ads
    	// arrive.
    	if(directTapAd != null){
    		labelXPos += labelHeight;
    		if(GUI.Button(new Rect(labelLeft - 20, labelXPos, labelWidth , labelYPos), "Tap " + directTapAd.Name)){
    			writeLog("Click on " + directTapAd.Name);
    			directTapAd.Tap();
    			// Clearing after Tap removes the button, so each received ad can be tapped at most
    			// once.
    			directTapAd = null;
    		}
    	}
		
    }

    /// <summary>
    /// Unity reports the Android back key as KeyCode.Escape; when it is released, the finish screen
    /// is shown without waiting and with the listener on.
    /// </summary>
    void Update ()
    {
        if(Input.GetKeyUp(KeyCode.Escape)){
            writeLog("Show FinishScreen overlay No Wait when back is pressed");
            new DirectTapPluginAndroid.FinishScreen()
                .SetUseListener(true)
                .SetNoWait(true)
            .Show();
        }
    }

}
