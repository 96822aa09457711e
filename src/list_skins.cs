/*
 * Builds a scrollable 3D catalogue of character skins from textures loaded one at a time out of
 * Resources. Each texture becomes a cube figure in a six-column grid, and the user can open one
 * figure in a rotating detail view and save its texture through the Android activity. Start sets
 * GUI sizes, the camera, and billing and ads for unpurchased users, then starts loadSkins, which
 * passes each texture to mcBodyAdd. Update either runs the detail view, or scrolls the grid by
 * touch and nudges the camera until the first row spans 71–81% of the screen width. OnGUI draws
 * the buttons and modals, and appPurchasedListSkins (mirroring the appPurchased pref) decides
 * locks, ads and the Save label.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Collections.Generic;

using Unibill;
using Unibill.Impl;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class list_skins : MonoBehaviour
{
	bool touchEnded = false;
	/// <summary>
	/// Height of the view at the camera's depth, 2·z·tan(fov/2); with the camera at negative z it
	/// is negative, so a finger moving up on screen translates the camera down and the grid follows
	/// the finger.
	/// </summary>
	float frustumHeight;
	/// <summary>
	/// The skin_N parent shown alone in the detail view; set by skinDetailShow and spun by Update.
	/// </summary>
	GameObject skin360;
	/// <summary>
	/// Rotation of that parent before the detail view, written back when Back is pressed.
	/// </summary>
	public Quaternion skin360Rotation;
	public int width; // both WIDTH(W) and HEIGHT(H) are global to keep a relation between W & H
	/// <summary>
	/// Start sets width to half the screen width and height to a sixth of the screen height, e.g.
	/// 540 and 320 on a 1080×1920 screen.
	/// </summary>
	public int height;
	public GUIStyle labelStyle;
	GUIStyle UIboxStyle;
	public Rect labelPosition;
	public bool skinDetail = false;
	Rect buttonSavePosition;
	Rect buttonReturnPosition;
	public Texture2D skinSelected;
	/// <summary>
	/// Number of texture indices loadSkins tries (0 to 914); mcBodyAdd also treats the figure built
	/// with skinCount 914 as the last one for bottom fitting.
	/// </summary>
	int skinTotalHD = 915;
	int skinsMinLength = 654;
	int columnNumber = 6;
	/// <summary>
	/// World units the camera moves per frame in one auto-fit step: along z for width fitting,
	/// along y for margin fitting.
	/// </summary>
	float camZoomSpeed = 0.15f;
	/// <summary>
	/// Multiplier applied to the drag distance when scrolling.
	/// </summary>
	float dragSens = 1.5f;
	int unlockedFirst = 19; // if skin number lower than "19", unlocked, if equal and bigger than "19", needs purchase
	string labelText = "Select Skin";
	public string buttonSaveText = "";
	public string buttonReturnText = "Back to menu";
	string url_skin3;
	GameObject cube_01;
	GameObject cube_02;
	Texture2D textu;
	float perspectiveZoomSpeed = 0.5f;
	float orthoZoomSpeed = 0.5f;
	byte[] imagByte;
	GameObject parentObject;
	GameObject cam;
	public Vector3 camPosBeforeZoom = new Vector3(0,0,0);
	float CAMMINSCALE = -12f;
	float CAMMAXSCALE = -2f;
	float camStart = -7f;
	int columnCount = 1;
	/// <summary>
	/// Horizontal distance between column centres; spaceVer is the drop per row and spaceStartFixed
	/// the y from which mcBodyAdd measures each figure's parts.
	/// </summary>
	float spaceHor = 2.75f;
	float spaceVer = 5f;
	float spaceStartFixed = 3;
	/// <summary>
	/// The hat cube grows by 0.01 over the head and the 64x64 overlay layers by 0.05, so they sit
	/// just outside the parts they cover.
	/// </summary>
	float scaleHat = 0.01f;
	float scaleSeconds = 0.05f;
	
	UnityEngine.Vector2 touch_00;
    UnityEngine.Vector2 touch_01;
    UnityEngine.Vector2 touch_02;
    UnityEngine.Vector2 touch_03;
    float distance_00;
    float distance_01;
	float camDelta;
	public UnityEngine.Vector2 worldDelta = UnityEngine.Vector2.zero;
	public UnityEngine.Vector2 worldStart2End = UnityEngine.Vector2.zero;
    /// <summary>
    /// Updated on every Moved touch so each frame scrolls by the step since the last frame;
    /// worldStartPoint0 keeps the touch-down point for the total swipe.
    /// </summary>
    public UnityEngine.Vector2 worldStartPoint;
	public UnityEngine.Vector2 worldStartPoint0;
	private float camMin;
	private float camMax;
	/// <summary>
	/// Grid cursor for mcBodyAdd: the x of the next figure, with rowPosition as its y.
	/// </summary>
	float columnLeftPosFirst;
	float columnLeftPos;
	float columnHorSpace;
	float rowVertSpace;
	float space;
	float spaceStart;
	float rowPosition;
	
	/// <summary>
	/// The screen-space points used to measure the grid; they are filled from the reference pieces
	/// below.
	/// </summary>
	Vector3 skinFirstLeftVector;
	Vector3 skinLastRightVector;
	/// <summary>
	/// The left arm of the first figure built and the right arm of the figure that completes the
	/// first row; together they bound the row for width fitting.
	/// </summary>
	GameObject skinArmLeft = null;
	GameObject skinArmRight = null;
	
	int skinsTableWidth;
	
	
	Vector3 skinFirstTopVector;
	Vector3 skinFirstTopVectorWMargin;
	/// <summary>
	/// Head of the first figure built, used for the top margin.
	/// </summary>
	GameObject skinHeadFirst = null;

	int skinsTableMarginTop;
	
	
	Vector3 skinLastBottomVector;
	/// <summary>
	/// Right leg of the 915th figure built, used for the bottom margin; it stays null until that
	/// figure exists.
	/// </summary>
	GameObject skinLegLast = null;
	int skinsTableMarginBottom;
	/// <summary>
	/// Holds the first 80 characters fetched from internetCheckUrl; it stays empty for purchased
	/// users and when the request fails.
	/// </summary>
	string HtmlText = "";
	
	/// <summary>
	/// 0 means not purchased and values above 0 mean purchased; the billing callbacks set it to 1.
	/// </summary>
	int appPurchasedListSkins;
	/// <summary>
	/// Figures built so far, used in the names skin_N; if some texture loads return null, N follows
	/// build order, not the texture index.
	/// </summary>
	int skinCount = 0;
	/// <summary>
	/// Scene object named lock, cloned onto each locked figure.
	/// </summary>
	GameObject locker;
	DeviceOrientation orientLast;
	int widthLast;
	public Camera came;
	public GameObject[] skins;
	/// <summary>
	/// Overlay cubes for 64x64 skins; every mcBodyAdd call reassigns them, so they hold only the
	/// most recent figure's pieces.
	/// </summary>
	GameObject cube_jacket;
	GameObject cube_pant_right;
	GameObject cube_pant_left;
	GameObject cube_sleeve_right;
	GameObject cube_sleeve_left;
	/// <summary>
	/// Shared base materials; mcBodyAdd assigns one to each cube and then sets that renderer's
	/// texture.
	/// </summary>
	Material matTransparent;
	Material matStandard;
	public float timer;
	public float timerTouchStart;
	public float timerTouchEnded;
	public float timerThreeshold = 0.25f;
	InterstitialAd interstitial;
	/// <summary>
	/// Whether the interstitial has been shown during the current detail view; Back resets it.
	/// </summary>
	bool adShowed = false;
	/// <summary>
	/// When true, ad requests are built in test mode with testDeviceID.
	/// </summary>
	bool testPhase = false;
	int adInterstitialRequests = 1;
	string testDeviceID = "TEST_DEVICE_ID_PLACEHOLDER";
	public string internetCheckUrl = "http://www.google.com"; // page whose first 80 characters Update checks for "schema.org/WebPage"
	/// <summary>
	/// Returns the first 80 characters of the response body when the status is 200–298. It returns
	/// an empty string for any other status or for an exception while getting or reading the
	/// response. The call is synchronous, so Start waits for it.
	/// </summary>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		
		HttpWebRequest req;
    	req = (HttpWebRequest)WebRequest.Create(resource);
		
    	try 
    	{
        	using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse() ) 
        	{
            	bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
            	
            	if (isSuccess) 
            	{
                	using (StreamReader reader = new StreamReader(resp.GetResponseStream())) 
                	{
                    	//We are limiting the html to 80 characters. If you want to grab all of it use reader.ReadToEnd instead.
                    	char[] cs = new char[80]; // 80 was the lowest I could stand
                    	// Read may fill fewer than 80 slots; the rest stay '\0' and are still
                    	// appended, so a successful result is always exactly 80 characters.
                    	reader.Read(cs, 0, cs.Length);
                    	foreach(char ch in cs)
                    	{
                        	html += ch;
                    	}
                	}
            	}
        	}
    	}
		catch // if server connection problem
        {
			return string.Empty;
		}
    	
    	return html;
	}
	void Start ()
	{
		// The integer division happens before rounding: a 1080×1920 screen gives width 540 and
		// height 320, and the label font below becomes 106.
		width = Mathf.RoundToInt(Screen.width/2);
		height = Mathf.RoundToInt(Screen.height/6);
		UIboxStyle = new GUIStyle ();
		
		//===============================================================================
		//TEXT LABEL STYLE
		//===============================================================================
		labelStyle.normal.textColor = new Color32(135,171,228,255);
		labelStyle.hover.textColor = new Color32(98,124,165,255);
		labelStyle.fontSize = height/3;
		labelStyle.alignment = TextAnchor.MiddleCenter;
		labelStyle.normal.background = Resources.Load("buttons/button_bg_01") as Texture2D;
		labelStyle.hover.background = Resources.Load("buttons/button_bg_01") as Texture2D;
		labelStyle.active.background = Resources.Load("buttons/button_bg_01") as Texture2D;
		
		// GetInt returns 0 when the key is missing, so a first launch counts as not purchased.
		appPurchasedListSkins = PlayerPrefs.GetInt("appPurchased");
		if(appPurchasedListSkins < 1)
		{
			if(testPhase)
			{
				requestAdmobInterSkins("test");
			}
			else
			{
				requestAdmobInterSkins("prod");
			}
			// Only unpurchased users run the connectivity probe; Update reads its result when a
			// detail view opens before an ad has been shown.
			HtmlText = GetHtmlFromUri(internetCheckUrl);
		}
		//===============================================================================	
		
		timer = Time.time;
		
		frustumHeight = 2.0f * Camera.main.transform.position.z * Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad);
		
		matTransparent = new Material(Shader.Find("Transparent/VertexLit"));
		matStandard = new Material(Shader.Find("Standard"));
		
		space = spaceStartFixed;
		// (-2.75)·(6−1)/2 = −6.875, which centres the six columns on x = 0 at −6.875, −4.125,
		// −1.375, 1.375, 4.125 and 6.875.
		columnLeftPosFirst = (-spaceHor)*(columnNumber - 1)/2f;
		columnLeftPos = columnLeftPosFirst;
		
		// GameObject.Find sees only active objects, so the lock template must be active in the
		// scene here.
		locker = GameObject.Find("lock");
		
		buttonReturnText = "Back to menu";
		buttonSaveText = "";
		skinDetail = false;
		cam = GameObject.Find("Camera");
		// camMin is still 0 because mcBodyAdd has not run yet, so the camera starts at (0, 0, −7).
		cam.transform.position = new Vector3 (0, camMin, camStart);
		columnLeftPos = columnLeftPosFirst;
		// Positive column step (6.875), used by skinsRowsCols.
		columnHorSpace = -columnLeftPosFirst;
		labelPosition = new Rect ( (Screen.width - width)/2 , 0f, width, height);
		
		buttonReturnPosition = new Rect (0, 0, width/2, height);
		
		// Purchased users get the buttons at the top edge; others get them 10% of the screen
		// height lower, e.g. 192 px on a 1920 px screen.
		if(appPurchasedListSkins > 0)
		{
			buttonSavePosition = new Rect (Screen.width - width, 0, width, height);
			buttonReturnPosition = new Rect (0, 0, width/2, height);
		}
		else
		{
			buttonSavePosition = new Rect (Screen.width - width, (int)(Screen.height*0.1), width, height);
			buttonReturnPosition = new Rect (0, (int)(Screen.height*0.1), width/2, height);
		}
		
		
		if(appPurchasedListSkins < 1)
		{
			// The handlers are subscribed before Initialise so that callbacks raised during
			// initialisation reach this object.
			Unibiller.onBillerReady += onBillerReady;
			Unibiller.onTransactionsRestored += onTransactionsRestored;
			Unibiller.onPurchaseCancelled += onCancelled;
			Unibiller.onPurchaseFailed += onFailed;
			Unibiller.onPurchaseCompleteEvent += onPurchased;
			Unibiller.onPurchaseDeferred += onDeferred;
			Unibiller.Initialise();

		}
		
		came = Camera.main;
		came.transform.position = new Vector3(0, camMin, camStart);
		widthLast = Screen.width;
		// Loading runs as a coroutine, so figures appear over successive frames while scrolling
		// and fitting keep working.
		StartCoroutine(loadSkins());
	}
	bool messageSuccess = false;
	bool messageError = false;
	bool lastSkinOfFirstRowLoaded = false;
	/// <summary>
	/// Tries every index from 0 to 914, zero-padded to four digits: 7 → boy_skins/0007, 42 →
	/// boy_skins/0042, 123 → boy_skins/0123. Yielding on each ResourceRequest keeps one load in
	/// flight at a time, and a missing resource yields null and is skipped without moving the grid
	/// cursor.
	/// </summary>
	IEnumerator loadSkins()
	{
		if(stopExec){yield return 0;}

		for(int k = 0; k < skinTotalHD; k++)
		{
			string textureHD;
			
			if(k < 10)
			{
				textureHD = "boy_skins/000" + k;
			}
			else if(k < 100)
			{
				textureHD = "boy_skins/00" + k;
			}
			else if(k < 1000)
			{
				textureHD = "boy_skins/0" + k;
			}
			else
			{
				textureHD = "boy_skins/" + k;
			}
			
			ResourceRequest requestLoadtextureHD = Resources.LoadAsync(textureHD);			
			yield return requestLoadtextureHD;
			
			Texture2D textuHD = requestLoadtextureHD.asset as Texture2D;
			
			if(textuHD != null)
			{
				mcBodyAdd(textuHD);
			}
			// k > 5 first holds after the seventh attempt. Update's fitting needs this flag, and
			// the width measure needs skinArmRight, which mcBodyAdd sets when a row first wraps.
			if (k > columnNumber - 1) // Check if at least the first row of skins is loaded
			{
				lastSkinOfFirstRowLoaded = true;
			}
			
			// Refreshed after every load so skinDetailShow and Update see the figures built so
			// far; FindGameObjectsWithTag returns only active objects.
			skins = GameObject.FindGameObjectsWithTag ("skins");

		}
		skins = GameObject.FindGameObjectsWithTag ("skins");
		yield return null;
	}
	
	bool stopExec = false;
	
	void Update ()
	{
		if(stopExec){return;}
		
		// While the detail view is open, every branch below hides all figures each frame and then
		// shows only skin360, or in the last branch shows nothing.
		if (skinDetail)
		{
			// Interstitial Ad must be shown before unity call because otherwise application is paused
			if (appPurchasedListSkins < 1 && interstitial.IsLoaded() && !adShowed)
			{
				// adShowed is set here, so later in this same frame the adShowed branch below
				// shows skin360 and starts spinning it.
				adShowed = true;
				interstitial.Show();
				isInternetOn = true;
				
				foreach (GameObject skin in skins)
				{
					skin.SetActive(false);
				}
				
				foreach ( GameObject skinsObject in GameObject.FindGameObjectsWithTag("skins"))
				{
					skinsObject.SetActive(false);
				}
				
				skin360.SetActive(true);
				
			}
			// Purchased users see the figure at once, turning 30 degrees per second about its up
			// axis.
			if(appPurchasedListSkins > 0)
			{
				foreach (GameObject skin in skins)
				{
					skin.SetActive(false);
				}
				foreach ( GameObject skinsObject in GameObject.FindGameObjectsWithTag("skins"))
				{
					skinsObject.SetActive(false);
				}
				skin360.SetActive(true);
				
				isInternetOn = true;
				skin360.transform.Rotate(Vector3.up * (30 * Time.deltaTime));
			}
			else if(adShowed)
			{
				foreach (GameObject skin in skins)
				{
					skin.SetActive(false);
				}
				foreach ( GameObject skinsObject in GameObject.FindGameObjectsWithTag("skins"))
				{
					skinsObject.SetActive(false);
				}
				skin360.SetActive(true);
				
				isInternetOn = true;
				skin360.transform.Rotate(Vector3.up * (30 * Time.deltaTime));
			}
			else
			{
				foreach (GameObject skin in skins)
				{
					skin.SetActive(false);
				}
				foreach ( GameObject skinsObject in GameObject.FindGameObjectsWithTag("skins"))
				{
					skinsObject.SetActive(false);
				}
				skin360.SetActive(false);
				if(HtmlText == "")
				{
					isInternetOn = false;
				}
				else if ( !HtmlText.Contains ( "schema.org/WebPage" ) )
				{
					isInternetOn = false;
				}
				else
				{
					isInternetOn = true;
				}
			}
			//======================================
		}
		
		else
		{
				//======================================
				// Drag to vertical navigation
				//======================================
				if (Input.touchCount == 1)
				{
					// Single-finger drag scrolls the grid vertically; the camera's x and z stay
					// the same.
					Touch touch = Input.GetTouch(0);
					if (touch.phase == TouchPhase.Began)
					{
						worldStartPoint0 = touch.position;
						worldStartPoint = touch.position;
						timerTouchStart = Time.time;
					}
					
					if (touch.phase == TouchPhase.Moved && touch.phase != TouchPhase.Ended)
					{
						
						// Margins are refreshed before each scroll step so the bottom and top
						// fitting below works on current values.
						skinsTableTopMarginCalculate();
						skinsTableBottomMarginCalculate();
						
						timer = Time.time;
						worldDelta = touch.position - worldStartPoint;
						
						// Example: a 100 px upward move on a 1920 px screen with frustumHeight −8
						// gives 100/1920·(−8)·1.5 ≈ −0.625 units of camera movement.
						cam.transform.Translate(0, worldDelta.y / Screen.height * frustumHeight * dragSens, 0);
						worldStartPoint = touch.position;
					}
					
					if (touch.phase == TouchPhase.Ended)
					{
						// Total swipe vector from touch-down to release.
						worldStart2End = touch.position - worldStartPoint0;
					}
				}
				
				// CHECK IF LIST OUT OF WINDOWS SPACE: ALIGN IF TOO BIG OR SMALL
		if (!skinDetail && lastSkinOfFirstRowLoaded) // SO WAIT AT LEAST FIRST ROW BE LOADED
		{
			// Each test moves the camera by at most one 0.15 step per frame, so fitting converges
			// over several frames. On a 1080 px screen, a row narrower than 766.8 px moves the
			// camera +z toward z = 0 and one wider than 874.8 px moves it back. frustumHeight is
			// recomputed because the depth changed.
			if (skinsTableWidth < (Screen.width*0.71)) //
			{
				came.transform.position += new Vector3 (0f, 0f, camZoomSpeed);
				skinsTableWidthCalculate();
				skinsTableTopMarginCalculate();
				frustumHeight = 2.0f * Camera.main.transform.position.z * Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad);
			}
			if (skinsTableWidth > (Screen.width*0.81)) //
			{
				came.transform.position += new Vector3 (0f, 0f, -camZoomSpeed);
				skinsTableWidthCalculate();
				skinsTableTopMarginCalculate();
				frustumHeight = 2.0f * Camera.main.transform.position.z * Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad);
			}
			
			
			// WorldToScreenPoint measures y from the bottom, so Screen.height minus the first
			// head's top is the gap above the grid; above 15% the camera moves down, which raises
			// the grid on screen.
			if (Screen.height - skinsTableMarginTop > (Screen.height*0.15)) //
			{
				came.transform.position += new Vector3 (0f, -camZoomSpeed, 0f);
				skinsTableTopMarginCalculate();
			}
			
			
		// Too Small Y
				if (skinsTableMarginBottom > (Screen.height*0.15)) //
				{
					came.transform.position += new Vector3 ( 0f, camZoomSpeed, 0f);
					skinsTableBottomMarginCalculate();
				}
		}
		
		
		}
	}   
	
	void OnGUI()
	{
		if(stopExec){return;}			
		// A 200 px strip at the top of the screen holds the button row for both views.
		GUILayout.BeginArea( new Rect(0.0f, 0.0f, Screen.width, 200.0f));
		GUILayout.BeginHorizontal("");
		
		if(skinDetail)
		{
			GUILayout.BeginHorizontal(UIboxStyle);
			if(GUILayout.Button(buttonSaveText, labelStyle)) 
			{
				// Saves when purchased or when skinDetailShow set the label to Save skin for an
				// unlocked figure; otherwise it starts the unlock purchase through Unibiller.
				if(appPurchasedListSkins > 0 || buttonSaveText == "Save skin")
				{  
					if(skinSelected != null)
					{
						// The same texture is passed for all three parameters; callImageSave sends
						// the PNG encoding.
						callImageSave(skinSelected, skinSelected, skinSelected);
					}
				}
				else
				{   
					Unibiller.initiatePurchase("net.zaldetor.mcskinboys.unlock", string.Empty);
				}
			}
			GUILayout.EndHorizontal();
		}
		GUILayout.BeginHorizontal(UIboxStyle);
		if(GUILayout.Button(buttonReturnText, labelStyle))
		{	
			// Leaving the detail view: request a fresh interstitial for the next detail view,
			// restore the camera and the figure's rotation, and show all figures again.
			if(skinDetail)
			{
				if(appPurchasedListSkins < 1)
				{
					if(testPhase)
					{
						requestAdmobInterSkins("test");
					}
					else
					{
						requestAdmobInterSkins("prod");
					}
				}
				
				adShowed = false;
				
				Camera.main.transform.position = camPosBeforeZoom;
							
			    buttonReturnText = "Back to menu"; 
				buttonSaveText = "";
				skinDetail = false;
				skin360.transform.rotation = skin360Rotation;
				// FindObjectsOfTypeAll includes inactive objects, which FindGameObjectsWithTag
				// skips, so it can reach the figures Update hid.
				GameObject[] gos = (GameObject[])Resources.FindObjectsOfTypeAll(typeof(GameObject));
				foreach(GameObject go in gos)
				{
					if(go.tag == "skins")
					{
						go.SetActive(true);
					}
				}
				
				// After a purchase, lock clones tagged lockers are removed as the grid reappears.
				if(appPurchasedListSkins > 0)
				{
					foreach ( GameObject lockersSkin in GameObject.FindGameObjectsWithTag("lockers"))
					{
						Destroy(lockersSkin);
					}
				}
					
			}
			else
			{
				//==============================================================================
				// To clear admob memory big problem or memory leak appropriate solution
				//===============================================================================
                try
                {
                    // The empty catch also absorbs the call when no interstitial was ever
                    // requested, as for purchased users whose interstitial is null.
                    interstitial.Destroy();
                }
                catch { }



                // stopExec is set first so Update and OnGUI stop touching scene objects while
                // scene 0 loads asynchronously.
                stopExec = true;
                StopAllCoroutines();
                Application.LoadLevelAsync(0);
					  
			}

		}
		GUILayout.EndHorizontal();
		
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		//==========================================
		// To show Skin saved to camera roll modal
		//==========================================
		
		if(messageSuccess)
		{
			// Both modals use window id 0; each stays up until one of its buttons clears its flag.
			GUI.ModalWindow(0, new Rect(Screen.width*0.05f, Screen.height*0.3f, Screen.width*0.9f, Screen.height*0.4f), messageSuccessModal, "", "");
		}
		
		if(messageError)
		{
			GUI.ModalWindow(0, new Rect(0, Screen.height*0.3f, Screen.width, Screen.height*0.4f), messageErrorModal, "", "");
		}
		
		
		// Shown only in the detail view when isInternetOn is false, i.e. no ad was shown and the
		// probe failed.
		if (skinDetail && !isInternetOn)
		{
			float ratioSize = 0.8f;
						
			GUILayout.BeginArea( new Rect(Screen.width*(1.0f-ratioSize)/2, 0, Screen.width*ratioSize, Screen.height)); // If possible center 
	
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace(); // To center the GUI object
			GUILayout.BeginHorizontal("Box");
			GUILayout.FlexibleSpace(); // To center the GUI object
			// The font is divided by 2.5 for this label and multiplied back with truncation, e.g.
			// 106 → 42 → 105.
			labelStyle.fontSize = (int)(labelStyle.fontSize / 2.5f);
			GUILayout.Label("Internet connection required!",labelStyle);
			labelStyle.fontSize = (int)(labelStyle.fontSize * 2.5f);
			GUILayout.FlexibleSpace(); // To center the GUI object
			GUILayout.EndHorizontal();
			
			GUILayout.FlexibleSpace(); // To center the GUI object
			GUILayout.EndVertical();
			GUILayout.EndArea();

		}
    }
	
	/// <summary>
	/// Confirmation window with two buttons, either of which clears messageSuccess. modalStyle is
	/// the skin's shared Label style, so its size, alignment and wrap changes carry over to other
	/// labels.
	/// </summary>
	void messageSuccessModal(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("");
		GUIStyle modalStyle = GUI.skin.GetStyle("Label");
		modalStyle.fontSize = 18;
		modalStyle.alignment = TextAnchor.UpperCenter;
		modalStyle.wordWrap = true;
		GUILayout.BeginHorizontal("");
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("Box");
		// Scales labelStyle to two thirds for the first button; the Continue button multiplies by
		// three halves with integer steps, e.g. 106 → 70 → 105.
		labelStyle.fontSize = (labelStyle.fontSize/3)*2;
		if(GUILayout.Button("  Skin saved to camera roll.  ", labelStyle))
		{
			messageSuccess = false;
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndHorizontal();
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		
		GUILayout.BeginHorizontal("");
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("Box");
		modalStyle.wordWrap = false;
		labelStyle.fontSize = (labelStyle.fontSize/2)*3;
		if(GUILayout.Button("   Continue   ", labelStyle))
		{
			messageSuccess = false;
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndVertical();
	}
	
	/// <summary>
	/// Error window with three buttons, all clearing messageError; the label font is halved for the
	/// first two and doubled for Continue, e.g. 106 → 53 → 106.
	/// </summary>
	void messageErrorModal(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUIStyle modalStyle = GUI.skin.GetStyle("Label");
		modalStyle.fontSize = 16;
		modalStyle.alignment = TextAnchor.UpperCenter;
		GUILayout.BeginHorizontal("");
		GUILayout.BeginHorizontal("");
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("Box");
		labelStyle.fontSize = labelStyle.fontSize/2;
		modalStyle.wordWrap = true;
		if(GUILayout.Button(" Skin could NOT be saved to camera roll! ", labelStyle))
		{
			messageError = false;
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndHorizontal();
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal("");
		GUILayout.BeginHorizontal("");
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("Box");
		modalStyle.wordWrap = true;
		if(GUILayout.Button(" Please check your empty space! ", labelStyle))
		{
			messageError = false;
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndHorizontal();
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		
		GUILayout.BeginHorizontal("");
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.BeginHorizontal("Box");
		modalStyle.wordWrap = false;
		labelStyle.fontSize = labelStyle.fontSize*2;
		if(GUILayout.Button("  Continue  ", labelStyle))
		{
			messageError = false;
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace(); // To center the GUI object
		GUILayout.EndVertical();
	}
	
	
	
	
	/// <summary>
	/// tappedCube must be a child of a skin_N parent and have a renderer whose main texture is a
	/// Texture2D. The camera is saved, then moved to the parent position plus (0, −1.25, −8): a
	/// parent at (−6.875, −5, 0) puts it at (−6.875, −6.25, −8). The Save label depends on purchase
	/// and lock state, and all other figures are hidden.
	/// </summary>
	public void skinDetailShow(GameObject tappedCube)
	{
		if(skinDetail)
		{
			return;
		}
		
		Camera camMainDetail = Camera.main;
		camPosBeforeZoom = camMainDetail.transform.position;
				
				Vector3 lastClick = tappedCube.transform.parent.position;

		Texture2D skinSelectedAll = tappedCube.GetComponent<Renderer>().material.mainTexture as Texture2D;
		
        GameObject skinSelectedParent = tappedCube.transform.parent.gameObject;

		camMainDetail.transform.position = lastClick;
		camMainDetail.transform.position += new Vector3 (0, -1.25f, -8.0f);

		if(appPurchasedListSkins > 0)
		{
			buttonSaveText = "Save skin";
		}
		else if(isLocked(skinSelectedParent))
		{
			buttonSaveText = "Unlock all skins";
		}
		else
		{
			buttonSaveText = "Save skin";
		}
		buttonReturnText = "Back";
		skinDetail = true;
		skinSelected = skinSelectedAll;
		
		skin360Rotation = skinSelectedParent.transform.rotation;
		Debug.Log("skin360Rotation===>" + skin360Rotation);
		skin360 = skinSelectedParent;

		foreach (GameObject skin in skins)
		{
			if(skin != skinSelectedParent)
			{
				skin.SetActive(false);
			}
		}
	}
	

/// <summary>
/// Builds one cube figure for a texture and places it at the grid cursor. Textures taller than 32
/// px get the 64x64 layout, with overlay cubes and separate left and right UV components; others
/// use the shared limb components.
/// </summary>
void mcBodyAdd(Texture2D textu)
{
	//=====================================
	spaceStart = space;
	
	bool is64x64 = false;
	
	if(textu.height > 32)
	{
		is64x64 = true;
	}
		
	// With space = 3: head and hat at y 1.5, body 0.25, legs −1.25 at x ±0.26, arms 0.25 at x
	// ±0.765; space is restored to its starting value before the parent moves.
	GameObject cubeed_head = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_head.name = ("cube_head_" + skinCount);
	space = space - 1.5f;
	cubeed_head.transform.position = new Vector3 (0f, space, 0f);
	space = space + 1.5f;
	
	GameObject cubeed_hat = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_hat.name = ("cube_hat_" + skinCount);
	space = space - 1.5f;
	cubeed_hat.transform.position = new Vector3 (0f, space, 0f);
	cubeed_hat.transform.localScale += new Vector3(scaleHat, scaleHat, scaleHat);
	
	GameObject cubeed_body = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_body.name = ("cube_body_" + skinCount);
	space = space - 1.25f;
	cubeed_body.transform.position = new Vector3 (0f, space, 0f);
	// Adding (0, 0.5, −0.5) to the unit scale gives a 1×1.5×0.5 body; the legs and arms add (−0.5,
	// 0.5, −0.5) for 0.5×1.5×0.5.
	cubeed_body.transform.localScale += new Vector3(0f, 0.5f, -0.5f);
	
	if(is64x64==true)
	{
		
		cube_jacket = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube_jacket.name = ("cube_jacket_" + skinCount);
		cube_jacket.transform.position = new Vector3 (0f, space, 0f);
		cube_jacket.transform.localScale += new Vector3(0f, 0.5f, -0.5f);
		cube_jacket.transform.localScale += new Vector3(scaleSeconds, scaleSeconds, scaleSeconds);
		
	}
	GameObject cubeed_leg_left = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_leg_left.name = ("cube_leg_left_" + skinCount);
	space = space - 1.50f;
	cubeed_leg_left.transform.position = new Vector3 (-0.26f, space, 0f);
	cubeed_leg_left.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
	if(is64x64==true)
	{
			cube_pant_right = GameObject.CreatePrimitive(PrimitiveType.Cube);
			cube_pant_right.name = ("cube_pant_right_" + skinCount);
			cube_pant_right.transform.position = new Vector3 (-0.26f, space, 0f);
			cube_pant_right.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
			cube_pant_right.transform.localScale += new Vector3(scaleSeconds, scaleSeconds, scaleSeconds);
	}
	
	GameObject cubeed_leg_right = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_leg_right.name = ("cube_leg_right_" + skinCount);
	cubeed_leg_right.transform.position = new Vector3 (0.26f, space, 0f);
	cubeed_leg_right.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
	if(is64x64==true)
	{
			cube_pant_left = GameObject.CreatePrimitive(PrimitiveType.Cube);
			cube_pant_left.name = ("cube_pant_left_" + skinCount);
			cube_pant_left.transform.position = new Vector3 (0.26f, space, 0f);
			cube_pant_left.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
			cube_pant_left.transform.localScale += new Vector3(scaleSeconds, scaleSeconds, scaleSeconds);
	}

	GameObject cubeed_arm_right = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_arm_right.name = ("cube_arm_right_" + skinCount);
	space = space + 1.50f;
	cubeed_arm_right.transform.position = new Vector3 (-0.765f, space, 0f);
	cubeed_arm_right.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
	if(is64x64==true)
	{
			cube_sleeve_right = GameObject.CreatePrimitive(PrimitiveType.Cube);
			cube_sleeve_right.name = ("cube_sleeve_right_" + skinCount);
			cube_sleeve_right.transform.position = new Vector3 (-0.8f, space, 0f);
			cube_sleeve_right.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
			cube_sleeve_right.transform.localScale += new Vector3(scaleSeconds, scaleSeconds, scaleSeconds);
	}
	
	GameObject cubeed_arm_left = GameObject.CreatePrimitive(PrimitiveType.Cube);
	cubeed_arm_left.name = ("cube_arm_left_" + skinCount);
	cubeed_arm_left.transform.position = new Vector3 (0.765f, space, 0f);
	cubeed_arm_left.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
	if(is64x64==true)
	{
			cube_sleeve_left = GameObject.CreatePrimitive(PrimitiveType.Cube);
			cube_sleeve_left.name = ("cube_sleeve_left_" + skinCount);
			cube_sleeve_left.transform.position = new Vector3 (0.8f, space, 0f);
			cube_sleeve_left.transform.localScale += new Vector3(-0.5f, 0.5f, -0.5f);
			cube_sleeve_left.transform.localScale += new Vector3(scaleSeconds, scaleSeconds, scaleSeconds);
	}
	
	//====================================
	// Instantiate parentObject for parenting
	//====================================
	parentObject = new GameObject("skin_" + skinCount);
	// The name skin_N is set before isLocked runs, because isLocked parses N from it.
	parentObject.tag = ("skins");
	GameObject cube_lock = null;
	if(isLocked(parentObject))
	{
		// The lock clone is placed at (1, space+1.40, 0), e.g. (1, 1.65, 0), before it is
		// parented.
		cube_lock = (GameObject) Instantiate(locker, new Vector3(1f, space + 1.40f, 0f), Quaternion.identity);
		cube_lock.transform.Rotate(Vector3.left * 90);
		cube_lock.name = ("lock_skin_" + skinCount);
	}
	
	//====================================
	
	//=====================================
	// MaterialAssign
	//=====================================
	cubeed_head.GetComponent<Renderer>().material = matStandard;
	cubeed_head.GetComponent<Renderer>().material.mainTexture = textu;

	cubeed_hat.GetComponent<Renderer>().material = matTransparent;
	cubeed_hat.GetComponent<Renderer>().material.mainTexture = textu;
	
	cubeed_body.GetComponent<Renderer>().material = matStandard;
	cubeed_body.GetComponent<Renderer>().material.mainTexture = textu;
	
	cubeed_leg_left.GetComponent<Renderer>().material = matStandard;
	cubeed_leg_left.GetComponent<Renderer>().material.mainTexture = textu;

	cubeed_leg_right.GetComponent<Renderer>().material = matStandard;
	cubeed_leg_right.GetComponent<Renderer>().material.mainTexture = textu;

	cubeed_arm_right.GetComponent<Renderer>().material = matStandard;
	cubeed_arm_right.GetComponent<Renderer>().material.mainTexture = textu;

	cubeed_arm_left.GetComponent<Renderer>().material = matStandard;
	cubeed_arm_left.GetComponent<Renderer>().material.mainTexture = textu;
	
	if(is64x64==true)
	{
			cube_jacket.GetComponent<Renderer>().material = matTransparent;
			cube_jacket.GetComponent<Renderer>().material.mainTexture = textu;
			
			cube_pant_right.GetComponent<Renderer>().material = matTransparent;
			cube_pant_right.GetComponent<Renderer>().material.mainTexture = textu;

			cube_pant_left.GetComponent<Renderer>().material = matTransparent;
			cube_pant_left.GetComponent<Renderer>().material.mainTexture = textu;
	
			cube_sleeve_right.GetComponent<Renderer>().material = matTransparent;
			cube_sleeve_right.GetComponent<Renderer>().material.mainTexture = textu;
	
			cube_sleeve_left.GetComponent<Renderer>().material = matTransparent;
			cube_sleeve_left.GetComponent<Renderer>().material.mainTexture = textu;
	}
	
	//=====================================
	// ScriptAdd
	//=====================================
	
		if(is64x64==false)
		{
			cubeed_head.AddComponent<uv_skin_head>();
			cubeed_hat.AddComponent<uv_skin_hat>();
			cubeed_body.AddComponent<uv_skin_body>();
			cubeed_leg_left.AddComponent<uv_skin_leg>();
			cubeed_leg_right.AddComponent<uv_skin_leg>();
			cubeed_arm_right.AddComponent<uv_skin_arm>();
			cubeed_arm_left.AddComponent<uv_skin_arm>();
		}
		else
		{
			cubeed_head.AddComponent<uv_skin_head_64X64>();
			cubeed_hat.AddComponent<uv_skin_hat_64X64>();
			cubeed_body.AddComponent<uv_skin_body_64X64>();
			cubeed_leg_left.AddComponent<uv_skin_leg_right_64X64>();
			cubeed_leg_right.AddComponent<uv_skin_leg_left_64X64>();
			cubeed_arm_right.AddComponent<uv_skin_arm_right_64X64>();
			cubeed_arm_left.AddComponent<uv_skin_arm_left_64X64>();
			
			cube_pant_right.AddComponent<cube_pant_right_64X64>();
			cube_pant_left.AddComponent<cube_pant_left_64X64>();
			cube_jacket.AddComponent<cube_jacket_64X64>();
			cube_sleeve_right.AddComponent<cube_sleeve_right_64X64>();
			cube_sleeve_left.AddComponent<cube_sleeve_left_64X64>();
		}
	//=====================================
		
		parentObject.transform.position = cubeed_head.transform.position;
		
		// camMin becomes 15 after the first figure; camMax follows the current rowPosition.
		if(camMin == 0)
		{
			camMin = 15;
		}
		camMax = rowPosition;

        cubeed_head.transform.parent = parentObject.transform;
		cubeed_hat.transform.parent = parentObject.transform;
		cubeed_body.transform.parent = parentObject.transform;
		cubeed_leg_left.transform.parent = parentObject.transform;
		cubeed_leg_right.transform.parent = parentObject.transform;
		cubeed_arm_right.transform.parent = parentObject.transform;
		cubeed_arm_left.transform.parent = parentObject.transform;
		
		if(isLocked(parentObject))
		{
			cube_lock.transform.parent = parentObject.transform;
		}
		
		if(is64x64==true)
		{
			cube_jacket.transform.parent = parentObject.transform;
			cube_pant_right.transform.parent = parentObject.transform;
			cube_pant_left.transform.parent = parentObject.transform;
			cube_sleeve_right.transform.parent = parentObject.transform;
			cube_sleeve_left.transform.parent = parentObject.transform;
		}

		// Only the first figure built supplies skinArmLeft and skinHeadFirst.
		if(skinArmLeft == null)
        {
			skinArmLeft = cubeed_arm_left;
			
			if(skinHeadFirst == null)
			{
				skinHeadFirst = cubeed_head;
			}
		}
		
		// skinCount counts built figures, so this needs 915 successful loads.
		if(skinCount >= skinTotalHD - 1) // userSkinCount is reached to last skin
		{
			skinLegLast = cubeed_leg_right;
		}
		
		space = spaceStart;

        parentObject.transform.position = new Vector3(columnLeftPos, rowPosition, 0f);
        // The 180° turn about Y faces the figure toward −z and mirrors its x offsets, so arm_left
        // ends up on the negative-x side.
        parentObject.transform.Rotate(0, 180, 0);
		
		
        columnLeftPos = columnLeftPos + spaceHor;

        columnCount = columnCount + 1;
        // columnCount runs 1 to 6 and wraps when it reaches 7. The seventh figure goes to (−6.875,
        // −5), and the sixth figure's right arm becomes skinArmRight.
        if (columnCount > columnNumber)
        {
            columnLeftPos = columnLeftPosFirst;
            rowPosition = rowPosition - spaceVer;
            columnCount = 1;
			
			if(skinArmRight == null)
			{
				skinArmRight = cubeed_arm_right;
			}
        }
		skinCount++;

}

/// <summary>
/// Returns null when the file is missing; otherwise the 64×32 placeholder takes the image's own
/// size after LoadImage.
/// </summary>
public static Texture2D LoadPNG(string filePath) {
 
    Texture2D tex = null;
    byte[] fileData;
     
    if (File.Exists(filePath))     {
        fileData = File.ReadAllBytes(filePath);
        tex = new Texture2D(64, 32);
        tex.LoadImage(fileData); //..this will auto-resize the texture dimensions.
    }
    return tex;
}

/// <summary>
/// Returns the x and y of the raycast hit; if the ray hits nothing, hit keeps its default and the
/// result is (0, 0).
/// </summary>
UnityEngine.Vector2 getWorldPoint(Vector2 screenPoint)
       {

            // Cast a ray from the camera
            RaycastHit hit;
            Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(screenPoint), out hit);
        
			// The collision point is what were looking for
             return hit.point;
        }
		
		/// <summary>
		/// Purchased users see no locks. Otherwise N in skin_N decides: skin_18 is unlocked and
		/// skin_19 locked. int.Parse throws if the text after the first underscore is not a number.
		/// </summary>
		bool isLocked(GameObject par)
		{
			string parObjName = par.name;
			if(appPurchasedListSkins > 0)
			{
				return false;
			}

			string[] splittedObjectName   = parObjName.Split('_');
			string splittedObjectNumber      = splittedObjectName[1];
			
			//Do any necessary type conversions on your text.
			int intsplittedObjectNumber = int.Parse(splittedObjectNumber);
			if(intsplittedObjectNumber < unlockedFirst)
			{
				return false; // not locked
			}
			else
			{
				return true;
			}
		}
		
		void onBillerReady(UnibillState state) {
 			Debug.Log("====================================>onBillerReady:" + state);
		}
		void onTransactionsRestored(bool success) {
			// Marks the app purchased whatever the success argument; existing lock clones stay
			// until Back is pressed in the detail view.
			PlayerPrefs.SetInt("appPurchased",1);
			appPurchasedListSkins = 1; 
		}
		/// <summary>
		/// Persists the purchase, switches an open detail view to Save skin, and removes all lock
		/// clones at once.
		/// </summary>
		void onPurchased(PurchaseEvent e) {
			PlayerPrefs.SetInt("appPurchased",1);
			appPurchasedListSkins = 1; 
			
			if(skinDetail)
			{
				buttonSaveText = "Save skin";
			}
			
			foreach ( GameObject lockersSkin in GameObject.FindGameObjectsWithTag("lockers"))
			{
				Destroy(lockersSkin);
			}
			
			Debug.Log(string.Format("{0} has now been purchased {1} times.", e.PurchasedItem.name, Unibiller.GetPurchaseCount(e.PurchasedItem)));
		}
		void onCancelled(PurchasableItem item) {
			
		}
		void onDeferred(PurchasableItem item) {
			Debug.Log("Purchase deferred blud: " + item.Id);
		}

		void onFailed(PurchasableItem item) {
			Debug.Log("====================================>Purchase failed: " + item.Id);
		}
		/// <summary>
		/// Relies on the Android player's current activity. It sends PNG bytes and a file name such
		/// as skin_0042.png for a texture named 0042, then reads the activity's messageSuccess
		/// field to pick a modal; any exception shows the error modal.
		/// </summary>
		public void callImageSave(Texture2D textuJpeg, Texture2D textuPng, Texture2D textuBmp)
		{
				AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
				
				byte[] bytes = null;
				
				bytes = textuBmp.EncodeToPNG();
				// The bytes passed on are the PNG encoding of textuPng.
				bytes = textuPng.EncodeToPNG();
				try
				{
					currentActivity.Call("saveImageFromUnity", bytes , "skin_" + textuPng.name + ".png");
					if(currentActivity.Get<bool>("messageSuccess"))
					{
						messageSuccess = true;
					}
					else
					{
						messageError = true;
					}
				}
				catch (Exception exp)
				{
					Debug.LogException ( exp, this );
					messageError = true;
				}
		}
		
		
		
		
		
	/// <summary>
	/// Steps through the figures in skins, adding column and row offsets to their current positions
	/// rather than setting them.
	/// </summary>
	void skinsRowsCols()
	{	
	space = spaceStartFixed;
	columnLeftPos = columnLeftPosFirst;
	
		foreach(GameObject par in skins)
		{	
			par.transform.position += new Vector3(columnLeftPos , space, 0);
			if(columnCount < columnNumber)
			{
				columnLeftPos = columnLeftPos + columnHorSpace;
				columnCount = columnCount + 1;
			}
			else
			{
				space = space - rowVertSpace;
				columnCount = 0;
				columnLeftPos = columnLeftPosFirst;
			}
		}
	}

	/// <summary>
	/// Row width in pixels: the screen x of the row-ending figure's right arm minimum minus that of
	/// the first figure's left arm maximum.
	/// </summary>
	void skinsTableWidthCalculate() //This function is work after first skin is loaded in mcBodyAdd function
	{
		if(lastSkinOfFirstRowLoaded == false)
		{
			return; 
		}
		
		skinFirstLeftVector = came.WorldToScreenPoint(new Vector3 ( skinArmRight.GetComponent<Renderer>().bounds.min.x , 0f, 0f)); //min
		skinLastRightVector = came.WorldToScreenPoint(new Vector3 ( skinArmLeft.GetComponent<Renderer>().bounds.max.x , 0f, 0f)); //max

		skinsTableWidth = (int) (skinFirstLeftVector.x - skinLastRightVector.x);
	}
	
	/// <summary>
	/// Screen y of the top of the first head, counted from the bottom of the screen.
	/// </summary>
	void skinsTableTopMarginCalculate() //This function is work after first skin is loaded in mcBodyAdd function
	{
		if(lastSkinOfFirstRowLoaded == false)
		{
			return; 
		}
		
		skinFirstTopVector = came.WorldToScreenPoint(new Vector3 ( 0f , skinHeadFirst.GetComponent<Renderer>().bounds.max.y, 0f)); // center

		skinsTableMarginTop = (int) skinFirstTopVector.y;

	}
	
   
	/// <summary>
	/// Screen y of the bottom of the last figure's leg; skipped until that figure exists.
	/// </summary>
	void skinsTableBottomMarginCalculate() //This function is work after first skin is loaded in mcBodyAdd function
	{
		if(skinLegLast == null)
		{
			return;
		}
		skinLastBottomVector = came.WorldToScreenPoint(new Vector3( 0f , skinLegLast.GetComponent<Renderer>().bounds.min.y, 0f)); //min

		skinsTableMarginBottom = (int) skinLastBottomVector.y;

}
	
	/// <summary>
	/// Loads a standard 320×50 banner at the top of the screen, with testDeviceID registered for
	/// test requests.
	/// </summary>
	void requestAdmobBannerSkins(string test)
	{
		
		string adUnitID = "ca-app-pub-0000000000000000/0000000000";
		// Create a 320x50 banner at the top of the screen.
		BannerView bannerView = new BannerView(adUnitID, AdSize.Banner, AdPosition.Top);

		AdRequest request;

		if(test == "test")
		{
			request = new AdRequest.Builder().AddTestDevice(testDeviceID).Build();
		}
		else
		{
			request = new AdRequest.Builder().Build();
		}
		
		bannerView.LoadAd(request);
	}

	/// <summary>
	/// Destroys any previous interstitial so only one exists, then builds a test or production
	/// request and loads it; the production request adds targeting, child-directed tagging and
	/// excluded categories.
	/// </summary>
	void requestAdmobInterSkins(string test)
	{
		string adUnitID = "ca-app-pub-0000000000000000/1111111111";

		if(interstitial != null)
		{
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(adUnitID);
		
		AdRequest request;
		if(test == "test")
		{
			request = new AdRequest.Builder().AddTestDevice(testDeviceID).Build();
		}
		else
		{
		 request = new AdRequest.Builder()
		     .SetGender(Gender.Female)
		     .SetBirthday(new System.DateTime(1985, 1, 1))
		     
		     .TagForChildDirectedTreatment(true)
		     .AddExtra("excl_cat", "cars,sports")
		     .Build();
		}
		 
		interstitial.LoadAd(request);
		
		adInterstitialRequests += 1;
	}
	
	/// <summary>
	/// Set by Update's detail branch and read by OnGUI to show the connection message.
	/// </summary>
	bool isInternetOn = false;
}
