/*
 * Builds the main menu with Unity's immediate-mode GUI and connects it to in-app purchasing,
 * rating, sharing and ad requests. Start reads the saved purchase flag, loads the button texture,
 * computes sizes from the screen, attaches the Unibiller handlers and initialises billing. OnGUI
 * works as a measure-then-draw cycle. It first draws the title invisibly to measure it and stores
 * a column width and height in the static width75 and height90. It shrinks the font while either
 * overflows the screen, and only then draws the visible column of buttons. Purchase and restore
 * callbacks set appPurchased both in PlayerPrefs and in memory, and that value hides the unlock
 * and restore buttons.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;



public class menu : MonoBehaviour {

    private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet/?text=Boy skins for Minecraft&url=https://play.google.com/store/apps/details?id=net.zaldetor.mcskinboys&hastags=minecraft,skins,minecraft skins&hashtags=minecraft,minecraftskins";
    private const string TWEET_LANGUAGE = "en";

    /// <summary>
    /// Measured column width; 0 or 1 means not yet measured. Being static, it is shared by every
    /// menu instance and keeps its value across scene loads.
    /// </summary>
    static int width75; // buttonpercent ile width calulasyonu
    /// <summary>
    /// Column height taken as eleven title heights; setting it to 0 forces a new measurement.
    /// </summary>
    static int height90; // rowstart ile height calulasyonu
    static float labelWidth=0;
	Texture2D buttonTextu;
	
	Color textCol = new Color32(0x87, 0xAB, 0xE4, 0xFF); // yazi ve button text cll nml
	Color textColHover = new Color32(0x62, 0x7C, 0xA5, 0xFF); // yari giriste -clck ve -clck oncesi zmn



	//GUI olusumu icin bilgiler ++++++
	//tum layout
	int rowNumber = 6; // text ve button dahil olmak uzere tum layout toplam satir sayisi

	public bool GUIFirst = true; // sayfanin ilk girdiginde mi? gerek var mi?
	
	float nativeWidth = 480f;
	float nativeHeight = 960f;

	double rowStart = 0.125; // button ve text in baslangic zmn satirlari cnda
	public int width;
	public int height;
	public int fontHeight;
	public int fontWidth;
	double buttonPercent = 0.65; // text ve button tasmasinlar diye yuzdesel buyukluk olusturmasi shinda

	double rowSpace; // textlerin row height hesaplamalari igin
	
	Matrix4x4 guiMatrix;
	Vector3 scale3;
	int buttonsSpace = 15;

	//GUI olusumu icin bilgiler ------



    //guis ile ilgili
    public GUIStyle labelStyle; // text buttonlar icin stil...puruzsuz degil pixele uygun

    public string labelText = "SKINS FOR BOYS";  // ana basliginin text
	public string buttonStartText = "Choose Skin"; // sikn listesine yonlemek icin text
    public string buttonUnlockText = "Unlock All Skins"; // kilitleri acmak icin text
    public string buttonRateText = "Rate App";
    public string buttonShareText = "Share App";
    public string buttonMoreText = "More App";
    public string buttonRestoreText = "Restore Purchase";
    

	public Rect labelPosition;
    public Rect buttonStartPosition;
    public Rect buttonUnlockPosition;
	public Rect buttonRatePosition;
	public Rect buttonSharePosition;
	public Rect buttonMorePosition;
	public Rect buttonRestorePosition;

	// Purchase System degiskenleri
	public int appPurchased;

	
    DeviceOrientation orientLast; // manuel gui yenileme olusturma icin device orientation
    int widthLast;
	
	
	
	// ADMOB
	private InterstitialAd interstitial;

    string textToDisplay = "Great app!";

	void Start () {

        // GetInt gives 0 for a key that was never stored, so a fresh install counts as not
        // purchased.
        appPurchased = PlayerPrefs.GetInt("appPurchased");

		buttonTextu = Resources.Load("buttons/button_bg_01") as Texture2D;
		
		
		// GUI buttonlar icin dinamik pozisyon olusumu
		nativeWidth = Screen.width;
		nativeHeight = Screen.height;
		// nativeWidth and nativeHeight were just set to the screen size, so both scale factors are
		// 1 and guiMatrix applies no scaling.
		scale3 = new Vector3(Screen.width / nativeWidth, Screen.height / nativeHeight, 1.0f);
		guiMatrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, scale3 );

		// On a 480×960 screen this gives width 312, fontWidth 40, fontHeight 960/11 = 87 and
		// rowSpace (1 - 0.25)/6 = 0.125.
		width = (int)(Screen.width * buttonPercent);
		height = Screen.height;
		fontWidth = Screen.width / 12;
		fontHeight = height/ (rowNumber * 2 - 1);
		rowSpace = (1 - rowStart * 2) / rowNumber;
				
		// Without the inventory resource the object is switched off, and Start returns before
		// subscribing to billing events or building any rect.
		if (Resources.Load("unibillInventory.json") == null)
			{
			Debug.LogError("ilk once IAP leri hazirlamalisin");
			this.gameObject.SetActive (false);
			return;
			} 
		else 
			{
            // The handlers are attached before Initialise so that events raised by initialisation
            // reach them.
            Unibiller.onBillerReady += onBillerReady;
		      	Unibiller.onTransactionsRestored += onTransactionsRestored;

                Unibiller.onPurchaseCancelled += onCancelled;
			    	Unibiller.onPurchaseFailed += onFailed;
			    	Unibiller.onPurchaseCompleteEvent += onPurchased;
			    	Unibiller.onPurchaseDeferred += onDeferred;
			
			
                Unibiller.Initialise();
		      	Unibiller.clearTransactions();
			
		}
        		

		//GUI button pozisyonlarinin yerlestirilmesi
		labelPosition = new Rect ((Screen.width - width)/2, (int)(height * rowStart), width, fontHeight); 
		// One style serves the title and every button, so these colours, font size and background
		// apply to all of them; on the example screen the title rect starts at y 120.
		labelStyle.normal.textColor = textCol; 
		labelStyle.hover.textColor = textColHover;
		labelStyle.fontSize = fontWidth;
		labelStyle.alignment = TextAnchor.MiddleCenter;
		labelStyle.border.left = 2;
		labelStyle.border.right = 2;
		labelStyle.border.top = 2;
		labelStyle.border.bottom = 2;
		labelStyle.normal.background = buttonTextu; // tum button bg ayni kafada...buttonlar icin ol
		labelStyle.hover.background = buttonTextu;
		labelStyle.active.background = buttonTextu;

		// Rescales the row values for the buttons: rowStart becomes 0.25, so the first button sits
		// at y 240 on a 960-pixel screen. Each later rect adds rowSpace to rowStart before
		// multiplying by the screen height.
		rowSpace = rowSpace * 10;
		rowStart = rowStart * 2;
		
		buttonStartPosition = new Rect (Mathf.RoundToInt((Screen.width - width)/2), (int)(height * rowStart), width, fontHeight);
		
		rowStart = rowStart + rowSpace; 
		buttonUnlockPosition = new Rect ((Screen.width - width)/2, (int)(Screen.height * rowStart), width, fontHeight);		
		
		rowStart = rowStart + rowSpace;
		buttonRatePosition = new Rect ((Screen.width - width)/2, (int)(Screen.height * rowStart), width, fontHeight);		
		
		rowStart = rowStart + rowSpace;
		buttonSharePosition = new Rect ((Screen.width - width)/2, (int)(Screen.height * rowStart), width, fontHeight);		
		
		rowStart = rowStart + rowSpace;
		buttonMorePosition = new Rect ((Screen.width - width)/2, (int)(Screen.height * rowStart), width, fontHeight);		
		
		rowStart = rowStart + rowSpace;
		buttonRestorePosition = new Rect ((Screen.width - width)/2, (int)(Screen.height * rowStart), width, fontHeight);		
		
}

    IEnumerator preLoadLevel1()
    {
        // Loads scene index 1 on top of the current one. Yielding the AsyncOperation resumes the
        // coroutine only after loading finishes.
        AsyncOperation async = Application.LoadLevelAdditiveAsync (1);
        yield return async;
    }

    // Update is called once per frame
    void Update () {
	}

	void OnGUI() {
		
		//orientiation deiistiginde ne olcak onlar icin boylu boyunca durmus olanlari boylu boyunca yapa...horizontal ise horizontal...vs
		if (width75 > Screen.width) {
			labelStyle.normal.textColor = new Color(0f,1f,0.5F,0f);
			labelStyle.normal.background = null;
			fontWidth = (int)(fontWidth * 0.9);
			labelStyle.fontSize = fontWidth;
			width75 = 0;
		}
		
		//orientiation deiistiginde ne olcak onlar icin boylu boyunca durmus olanlari boylu boyunca yapa...horizontal ise horizontal...vs
		if (height90 > Screen.height) {
			labelStyle.normal.textColor = new Color(0f,1f,0.5F,0f);
			labelStyle.normal.background = null;
			fontWidth = (int)(fontWidth * 0.9);
			labelStyle.fontSize = fontWidth;
			height90 = 0;
		}

		
		//otomatik gui olusumu begin
		if (Screen.width != widthLast) {
			labelStyle.normal.textColor = new Color(0f,1f,0.5F,0f);
			labelStyle.normal.background = null;
			GUILayout.Label (labelText, labelStyle);	
			width75 = 0;
			height90 = 0;
			orientLast = Input.deviceOrientation;
			widthLast = Screen.width;
		}
		
		else if ((width75==1) || (width75==0) ||  (height90==0) || (height90==1)){
			labelStyle.normal.textColor = new Color(0f,1f,0.5F,0f);
			labelStyle.normal.background = null;
			GUILayout.Label (labelText, labelStyle);
			// Adds a 10 percent margin to the title width: a 300-pixel title gives a 330-pixel
			// column.
			width75 =(int)(GUILayoutUtility.GetLastRect().width*1.1);
			height90 =(int)(GUILayoutUtility.GetLastRect().height*11);
			width = Screen.width;
			height = Screen.height;
			GUIFirst = false;
			// Colour and background come back only after measuring, so measuring passes draw
			// nothing visible.
			labelStyle.normal.textColor = textCol;
			labelStyle.normal.background = buttonTextu;
		}
		
		else {		
			// The area is centred horizontally: with a 480-pixel screen and width75 of 330 it
			// starts at x 75. The flexible spaces before and after the widgets centre the column
			// vertically.
			GUILayout.BeginArea (new Rect ((Screen.width - width75)/2, 0, width75, Screen.height));
			GUILayout.BeginHorizontal ();
			GUILayout.BeginVertical ();
			GUILayout.FlexibleSpace ();
		
			
			
			// Label (text in a rect)

            GUILayout.Label (labelText, labelStyle);
            GUILayout.Space (buttonsSpace);
		
			
            GUILayout.Space(buttonsSpace);


            // Replaces the menu with scene index 1.
            if (GUILayout.Button(buttonStartText, labelStyle))
            {
                Application.LoadLevel(1);
			}

			
			// Unlock and Restore appear only while appPurchased is below 1. A callback that sets
			// it to 1 hides them on the next GUI pass.
			if (appPurchased < 1)
			{
				// Button
            	GUILayout.Space (buttonsSpace);
				if (GUILayout.Button (buttonUnlockText, labelStyle)) {          
					Unibiller.initiatePurchase("net.zaldetor.mcskinboys.unlock");
				}
			}
			
			// Button
			GUILayout.Space (buttonsSpace);
			if (GUILayout.Button (buttonRateText, labelStyle)) {          
				UniRate.Instance.RateIfNetworkAvailable();
			}
			
			
						// Button
			GUILayout.Space (buttonsSpace);
			if (GUILayout.Button (buttonShareText, labelStyle)) {
                // Builds a tweet intent URL. Only the language value is escaped; the other parts
                // are passed as written.
                Application.OpenURL(
                    "http://twitter.com/intent/tweet/?text=Boy skins for Minecraft" +
                    "&url=" +
                    "https://play.google.com/store/apps/details?id=net.zaldetor.mcskinboys" +
                    "&hastags=" +
                    "minecraft,skins,minecraft skins" +
                    "&hashtags=" +
                    "minecraft,minecraftskins" +
                    "&lang=" +
                    WWW.EscapeURL(TWEET_LANGUAGE));
			}

            GUILayout.Space(buttonsSpace);
            if (GUILayout.Button(buttonMoreText, labelStyle))
            {
                // Opens the store's developer page outside the app.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Lanrazo+Zaldetor");
            }




            if (appPurchased < 1)
			{
				// Button
            	GUILayout.Space (buttonsSpace);
				if (GUILayout.Button (buttonRestoreText, labelStyle)) {          
					Unibiller.initiatePurchase("net.zaldetor.mcskinboys.unlock");
				}
			
			}

			GUILayout.FlexibleSpace ();
			GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
			
			}	
        }

	
	// Purchase sistemi icin callback ve cagri fonklarinin yerlerile ilgili bilgiler...susmayanlari oku!
    void onBillerReady(UnibillState state)
    {
        Debug.Log("====================================>onBillerReady:" + state);
    }

    void onTransactionsRestored(bool success)
    {
        // A failed restore, or a purchase count below 1 for the unlock item, leaves the flag
        // unchanged.
        if (!success || Unibiller.GetPurchaseCount("net.zaldetor.mcskinboys.unlock") < 1)
        {
            return;
        }

        // The PlayerPrefs value makes the unlock last across restarts, and the field updates the
        // screen that is already open.
        PlayerPrefs.SetInt("appPurchased", 1);
        appPurchased = 1;
    }

    void onPurchased(PurchaseEvent e)
    {
        // Any completed purchase sets the flag, whichever item was bought.
        PlayerPrefs.SetInt("appPurchased", 1);
        appPurchased = 1;
        Debug.Log(string.Format("{0} has now been purchased {1} times.", e.PurchasedItem.name,
            Unibiller.GetPurchaseCount(e.PurchasedItem)));
    }

    /// <summary>
    /// Cancelled, deferred and failed purchases leave appPurchased as it was.
    /// </summary>
    void onCancelled(PurchasableItem item)
    {
    }

    void onDeferred(PurchasableItem item)
    {
    }

    void onFailed(PurchasableItem item)
    {
    }
	
	Matrix4x4 getGUIMatrix() {
		return guiMatrix;
	}

    /// <summary>
    /// Creates a banner at the top of the screen and loads one ad. The argument "test" adds a test
    /// device to the request; any other value builds a plain request.
    /// </summary>
    void requestAdmobBanner(string test)
    {
        string adUnitIdMisket = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
        BannerView bannerView = new BannerView(adUnitIdMisket, AdSize.Banner, AdPosition.Top);

        AdRequest request;

        if (test == "test")
        {
            request = new AdRequest.Builder().AddTestDevice(
            "TEST_DEVICE_ID").Build();
        }
        else
        { request = new AdRequest.Builder().Build(); }

        bannerView.LoadAd(request);
    }

    /// <summary>
    /// Same request logic for an interstitial, which is kept in the interstitial field. This method
    /// only loads it.
    /// </summary>
    void requestAdmobInter(string test)
    {
        // ADMOB initialize...Interstial
        string adUnitIdMisket = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitIdMisket);

        AdRequest request;

        // Create an empty ad request.
        if (test == "test")
        {
            request = new AdRequest.Builder().AddTestDevice(
            "TEST_DEVICE_ID").Build();
        }
        else
        { request = new AdRequest.Builder().Build(); }

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }
}
