/*
 * Toggles all game audio through AudioListener.volume when its GUITexture is clicked and swaps the
 * icon to match. The static mute1 outlives scene loads, so Start shows the muted icon again in a
 * new scene.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	public Texture2D muteTex, unMuteTex;
	public static bool mute1=false;
	// Use this for initialization
	void Start () 
	{
		if(mute1)
		{
			transform.guiTexture.texture=muteTex;
		}
	}
	void OnMouseDown()
	{
	}
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.IsShowingWebview)
		{
			if(guiTexture.GetScreenRect().Contains(Input.mousePosition))
			{
				if(mute1 == false)
				{
					transform.guiTexture.texture=muteTex;
					mute1 = true;
					AudioListener.volume = 0f;
				}
				else
				{
					transform.guiTexture.texture=unMuteTex;
					mute1 = false;
					AudioListener.volume = 1f;
				}
			}
			
		}
	}
	
}
