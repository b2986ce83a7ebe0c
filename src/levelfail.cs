/*
 * Sets up the level-failed screen: it finds each named GUITexture, sizes it from the current
 * screen resolution and animates the panel in with iTween. Two seconds later it asks the ads
 * manager for its level-fail ad. Update sends each new click to MovementControl, which either
 * returns to the menu or restarts the failed level. The level number is copied in Start, so retry
 * still knows which level to reload.
 */
using UnityEngine;

public class levelfail : MonoBehaviour
{
	GUITexture background;
	GUITexture completetext;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home;
	GUITexture retry;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture next;
	GUITexture title;
	GUITexture mgames;
	GUITexture fb;
	GUITexture lvltext;
	/// <summary>
	/// Target positions are viewport coordinates from 0 to 1. The tweens below pass only the y
	/// value, so each object keeps the x it has in the scene.
	/// </summary>
	Vector3 _titlePos=new Vector3(0.12f,0.79f,1);
	Vector3 _lvlconboxpos=new Vector3(0.01f,0.079f,1);
	Vector3 _homepos=new Vector3(0.3f,0.6f,1);
	Vector3 _retrypos=new Vector3(0.23f,0.4f,1);
	Vector3 _mgamespos=new Vector3(0.37f,0.2f,1);
	Vector3 _nextpos=new Vector3(0.44f,0.075f,1);
	Vector3 _fbpos=new Vector3(0.15f,0.01f,1);
	Vector3 _lvlcomtxtpos=new Vector3(0.15f,0.4f,1);
	Vector3 _lvltxtpos=new Vector3(0.06f,0.835f,1);
	Vector3 _lboardpos=new Vector3(0.01f,0,1);
	Vector3 _googlepos=new Vector3(0.632f,0.04f,1);
	Vector3 _achpos=new Vector3(0.1f,0,1);
	Vector3 _completetextpos=new Vector3(0.2f,0.2f,1);

	int reloadlevel;
	bool mgamesclicked;
	void Start () 
	{
		// Copied once at Start from the static current level; retry builds its scene name from
		// this copy.
		reloadlevel=JControlledCar.currentlevel;
		background = GameObject.Find("BG").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		completetext = GameObject.Find("completetext").guiTexture;
		completetext.pixelInset=new Rect(0,0,Screen.width/1.75f,(Screen.height/2));
		
		title=GameObject.Find("title").guiTexture;
		title.pixelInset=new Rect(0,0,Screen.width/4,Screen.height/10);
		
		home=GameObject.Find("home").guiTexture;
		// Both width and height come from Screen.width, so the button keeps its shape on any
		// aspect ratio. Integer division applies: a screen 1280 pixels wide gives 116 by 106
		// pixels.
		home.pixelInset=new Rect(0,0,Screen.width/11,Screen.width/12);
		
		retry=GameObject.Find("replay").guiTexture;
		retry.pixelInset=new Rect(0,0,Screen.width/11,Screen.width/12);
		
		fb=GameObject.Find("facebook").guiTexture;
		fb.pixelInset=new Rect(0,0,Screen.width/5,Screen.height/8);
		
		lvlcombox=GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset=new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		
		lvlcomtext=GameObject.Find("lvltext").guiTexture;
		lvlcomtext.pixelInset=new Rect(0,0,Screen.width/5f,(Screen.height/8));
		
		lvltext=GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset=new Rect(0,0,(Screen.width/2),(Screen.width/18));
		
		lboard=GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset=new Rect(0,0,Screen.width/13,Screen.height/7.5f);
		
		google=GameObject.Find("google").guiTexture;
		google.pixelInset=new Rect(0,0,Screen.width/5,Screen.height/12);
		
		achiev=GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset=new Rect(0,0,Screen.width/13,Screen.height/7.5f);
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));	
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",1,"delay",0,"easetype","easeOutElastic"));	
		iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		
		
		// Every slide starts after a 1 s delay, once the background fade and title bounce are
		// under way. The longest slide ends at 1.75 s.
		iTween.MoveTo(lvlcombox.gameObject,iTween.Hash("y",_lvlconboxpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		// Home and retry slide to a literal y of 0.45 rather than to a position field.
		iTween.MoveTo(home.gameObject,iTween.Hash("y",0.45,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(retry.gameObject,iTween.Hash("y",0.45,"time",0.75,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",_fbpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lvlcomtext.gameObject,iTween.Hash("y",_lvlcomtxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lvltext.gameObject,iTween.Hash("y",_lvltxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(lboard.gameObject,iTween.Hash("y",_lboardpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(google.gameObject,iTween.Hash("y",_googlepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(achiev.gameObject,iTween.Hash("y",_achpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(completetext.gameObject,iTween.Hash("y",_completetextpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		
		// Delayed two seconds so the ad appears only after all entry animations have finished.
		Invoke("Showad",2);
	}
	void Showad ()
	{
		BribeviaAdsManager.Instance.ShowAd(GameState.LevelFail);
	}
	void Update()
	{
		// Clicks are ignored while the ad webview is on screen, so taps on it don't fall through
		// to the buttons underneath.
		if(Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.IsShowingWebview)
		{
			MovementControl(Input.mousePosition);
		}
	}
	/// <summary>
	/// Both rectangles are tested on their own, not as else-if. Positions are screen pixels from
	/// the bottom-left corner, the same space GetScreenRect uses.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
		if(retry.GetScreenRect().Contains(position))
		{
			// For example, a reloadlevel of 4 gives "LEVEL4". The static name survives the change
			// to the Loading scene.
			Loading.levelName = "LEVEL" + reloadlevel;
			Application.LoadLevel("Loading");
		}
	}
}
