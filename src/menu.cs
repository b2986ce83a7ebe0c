/*
 * Runs the main menu. Start writes defaults for any missing saved-progress keys, sizes each named
 * GUITexture from the screen width, animates the layout in with iTween and requests the start ad.
 * Update passes each new click to MovementControl, which hit-tests the buttons. A hit loads a
 * scene, opens the store page, or shows the leaderboard or achievements. OnGUI drives a coroutine
 * that raises nowShowBtn after 1.5 s.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour 
{
	GUITexture menuBg;
	GUITexture title;
	GUITexture playBtn;
	GUITexture settingsBtn;
	GUITexture rateUsBtn;
	GUITexture lBoard;
	GUITexture achivements;
	GUITexture google;
	GUITexture parking;
	GUITexture dlogo;
	GUITexture help;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;
	GameObject moregames;
	bool mgamesclicked;
	bool rateUsclicked;
	float y;
	public Color selectedOverColor;
	public GUIStyle mgames;
	GameObject tweenObject;
	Vector3 _playPos=new Vector3(0.12f,0.2f,2);
	Vector3 _titlePos=new Vector3(0.15f,0.35f,1);
	Vector3 _parkPos=new Vector3(0.145875f,0.7f,1);
	Vector3 _dlogPos=new Vector3(0.145875f,0.8f,1);
	Vector3 _settingsPos=new Vector3(0.19f,0.1f,0);
	Vector3 _mGamesPos=new Vector3(0.86f,0.89f,0);
	Vector3 _achivementsPos=new Vector3(0.77f,0.1f,1);
	Vector3 _lBoardsPos=new Vector3(0.86f,0.1f,1);
	Vector3 _googlePos=new Vector3(0.75f,0.25f,1);
	Vector3 _helpPos=new Vector3(0.33f,0.05f,1);
	Vector3 _noadPos=new Vector3(-0.1f,0.83f,1);
	void Start () 
	{
		// Keeps the device screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
		// Each default is written only when its key is missing, so a returning player's unlocks
		// and score are kept. A fresh install starts with one level unlocked, trucks 2 to 5 locked
		// and a score of 0.
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck2UnLocked))
		{
			// Truck flags are stored as the string "false" rather than as ints, so they are read
			// back with GetString.
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck3UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck4UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Truck5UnLocked))
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		menuBg = GameObject.Find("MenuBg").guiTexture;
		menuBg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		playBtn=GameObject.Find("PlayBtn").guiTexture;
		// Sizes use Screen.width for both sides so buttons keep their proportions. At 1200 pixels
		// wide, the play button becomes 160 by 133 pixels after integer division.
		playBtn.pixelInset=new Rect(0,0,Screen.width/7.5f,Screen.width/9);
		
		settingsBtn=GameObject.Find("SettingsBtn").guiTexture;
		settingsBtn.pixelInset=new Rect(0,0,Screen.width/10,Screen.width/11);
		
   		rateUsBtn=GameObject.Find("rateUs").guiTexture;
		// Halves a box of width/2.65 by width/10.05. At 1060 pixels wide, that gives 200 by about
		// 52.7 pixels.
		rateUsBtn.pixelInset=new Rect(0,0,Screen.width/2.65f/2,Screen.width/10.05f/2);
      
		help=GameObject.Find("help").guiTexture;
		help.pixelInset=new Rect(0,0,Screen.width/9,Screen.width/11);
		
	    title=GameObject.Find("Title").guiTexture;
		title.pixelInset=new Rect(0,0,(Screen.width/2),Screen.width/2.5f);
		
		lBoard=GameObject.Find("lBoard").guiTexture;
		lBoard.pixelInset=new Rect(0,0,Screen.width/14,Screen.width/14);
		
		achivements=GameObject.Find("Achivements").guiTexture;
		achivements.pixelInset=new Rect(0,0,Screen.width/14,Screen.width/14);
		
		google=GameObject.Find("Google").guiTexture;
		google.pixelInset=new Rect(0,0,Screen.width/5f,Screen.width/23);
    
     	moregames = GameObject.Find("mgames");
      
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));		
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",1,"delay",0,"easetype","easeOutElastic"));	
		iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		
		
		iTween.MoveTo(playBtn.gameObject,iTween.Hash("y",_playPos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(settingsBtn.gameObject,iTween.Hash("y",_settingsPos.y,"time",0.5,"delay",1,"easetype","EaseInOutElastic"));
		// The rate button takes its target y from _mGamesPos.
		iTween.MoveTo(rateUsBtn.gameObject,iTween.Hash("y",_mGamesPos.y,"time",0.8,"delay",1,"easetype","EaseInOutElastic"));
		
		iTween.MoveTo(lBoard.gameObject,iTween.Hash("x",_lBoardsPos.x,"y",_lBoardsPos.y,"time",1,"delay",0.5,"easetype","EaseInOutElastic"));
		iTween.MoveTo(achivements.gameObject,iTween.Hash("x",_achivementsPos.x,"y",_achivementsPos.y,"time",0.5,"delay",1.8,"easetype","EaseInOutElastic"));
		// The Google element moves toward viewport point (1.5, 1.5), outside the visible 0 to 1
		// range, while fading to zero alpha. It is off screen shortly after 1.5 s.
		iTween.MoveTo(google.gameObject,iTween.Hash("x",1.5,"y",1.5,"time",0.5,"delay",1.5,"easetype","easeOutBack"));
		iTween.FadeTo(google.gameObject,iTween.Hash("alpha",0,"time",0.5,"delay",1.5,"easetype","easeInOutCirc"));
		
		iTween.MoveTo(help.gameObject,iTween.Hash("y",_helpPos.y,"time",0.8,"delay",1,"easetype","EaseInOutElastic"));
		
		BribeviaAdsManager.Instance.ShowAd(GameState.Start);
	}
	
	void Update () 
	{
		// Ignored while the ad webview is visible, so taps on it don't also press menu buttons.
		if (Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.IsShowingWebview)
		{
			MovementControl(Input.mousePosition);
		}
		// Reads the settings button's current height every frame, so the value follows its elastic
		// tween.
		y=settingsBtn.gameObject.transform.position.y;
	}
	
	/// <summary>
	/// Each rectangle is tested in turn with no else-if, so a point inside two overlapping buttons
	/// triggers both.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(playBtn.GetScreenRect().Contains(position))
		{
			// Stores the destination in the static Loading.levelName, which survives the scene
			// change, before loading the scene named Loading.
			Loading.levelName = "TruckSelection";
			Application.LoadLevel("Loading");
		}
		if(settingsBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("settingsnew");
		}
		
		if(help.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Store");		
		}
		// rateUsclicked lets the store page open only once per visit to this scene. The field
		// starts false again when the menu reloads.
		if(rateUsBtn.GetScreenRect().Contains(position) && !rateUsclicked)
		{
			Application.OpenURL("market://details?id=com.example.heavyloader3d");
			rateUsclicked = true;
		}
		if(lBoard.GetScreenRect().Contains(position))
		{
			BribeviaAdsManager.Instance.ShowLeaderBoard(AdIDs.LeaderBoardID);
		}
		if(achivements.GetScreenRect().Contains(position))
		{
			BribeviaAdsManager.Instance.ShowAchievements();
		}
		
	}
	
	bool nowShowBtn;
	void OnGUI(){
		
    StartCoroutine( showBtn() );
    if(nowShowBtn){

    }

 }
 
 /// <summary>
 /// Waits 1.5 s of scaled game time and then sets nowShowBtn. Nothing in this class clears the flag
 /// again.
 /// </summary>
 IEnumerator showBtn() {
    yield return new WaitForSeconds(1.5f);
     nowShowBtn = true;
}
}
