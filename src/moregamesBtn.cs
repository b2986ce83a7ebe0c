using UnityEngine;

/// <summary>
/// More-games button; taps are checked on release against this object's own GUITexture.
/// </summary>
public class moregamesBtn : MonoBehaviour 
{
	GameObject count;
	GUIText countext;
	GUITexture notification;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonUp(0) && !BribeviaAdsManager.Instance.IsShowingWebview)
        {
        	CheckTap();
        }	
		
	}
	void CheckTap()
	{
		if(guiTexture.HitTest(Input.mousePosition))
    	{
        	BribeviaAdsManager.Instance.ShowMoreGames();
    	}
	}
	
}
