using UnityEngine;

/// <summary>
/// Level picker drawn with immediate-mode GUI, ten buttons on a grid laid out as fractions of the
/// screen.
/// </summary>
public class levels : MonoBehaviour {
	

    /// <summary>
    /// The number of unlocked levels, read from the saved progress at Start; LEVEL n opens when it
    /// is at least n.
    /// </summary>
    int levelcompletecheck1;
	// Use this for initialization
	void Start () 
	{
		levelcompletecheck1 = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
		
		

    }
	
	// Update is called once per frame
	void Update () 
	{
	}
    void OnGUI()
    {
		// Rects are rebuilt every OnGUI call so the grid follows resolution changes; each button
		// is one eighth of the screen in both directions.
		Rect levelButton1 = new Rect(Screen.width / 6, Screen.height / 8, Screen.width / 8, Screen.height / 8);
		Rect levelButton2 = new Rect(Screen.width / 3, Screen.height / 8, Screen.width / 8, Screen.height / 8);
		Rect levelButton3 = new Rect(Screen.width / 2, Screen.height / 8, Screen.width / 8, Screen.height / 8);
		Rect levelButton4 = new Rect(Screen.width / 6, Screen.height / 3.5f, Screen.width / 8, Screen.height / 8);
		Rect levelButton5 = new Rect(Screen.width / 3, Screen.height / 3.5f, Screen.width / 8, Screen.height / 8);
		Rect levelButton6 = new Rect(Screen.width / 2, Screen.height / 3.5f, Screen.width / 8, Screen.height / 8);
		Rect levelButton7 = new Rect(Screen.width / 6, Screen.height / 2.25f, Screen.width / 8, Screen.height / 8);
		Rect levelButton8 = new Rect(Screen.width / 3, Screen.height / 2.25f, Screen.width / 8, Screen.height / 8);
		Rect levelButton9 = new Rect(Screen.width / 2, Screen.height / 2.25f, Screen.width / 8, Screen.height / 8);
		Rect levelButton10 = new Rect(Screen.width / 3, Screen.height / 1.6f, Screen.width / 8, Screen.height / 8);
		
		if(GUI.Button(levelButton1,"LEVEL 1")) {
			Application.LoadLevel("LEVEL1");
		}
		
		if(GUI.Button(levelButton2,"LEVEL 2")) {
			// Level n needs the value to be at least n; the == check adds nothing beyond the >
			// check.
			if(levelcompletecheck1 > 1 || levelcompletecheck1 == 2)
			{
				Application.LoadLevel("LEVEL2");
			}
		}
		
		if(GUI.Button(levelButton3,"LEVEL 3")) {
			if(levelcompletecheck1 > 2 || levelcompletecheck1 == 3)
			{
				Application.LoadLevel("LEVEL3");
			}
		}
		
		if(GUI.Button(levelButton4,"LEVEL 4")) {
			if(levelcompletecheck1 > 3 || levelcompletecheck1 == 4)
			{
				Application.LoadLevel("LEVEL4");
			}
		}
		
		if(GUI.Button(levelButton5,"LEVEL 5")) {
			if(levelcompletecheck1 > 4 || levelcompletecheck1 == 5)
			{
				Application.LoadLevel("LEVEL5");
			}
		}
		
		if(GUI.Button(levelButton6,"LEVEL 6")) {
			if(levelcompletecheck1 > 5 || levelcompletecheck1 == 6)
			{
				Application.LoadLevel("LEVEL6");
			}
		}
		
		if(GUI.Button(levelButton7,"LEVEL 7")) {
			if(levelcompletecheck1 > 6 || levelcompletecheck1 == 7)
			{
				Application.LoadLevel("LEVEL7");
			}
		}
		
		if(GUI.Button(levelButton8,"LEVEL 8")) {
			if(levelcompletecheck1 > 7 || levelcompletecheck1 == 8)
			{
				Application.LoadLevel("LEVEL8");
			}
		}
		
		if(GUI.Button(levelButton9,"LEVEL 9")) {
			if(levelcompletecheck1 > 8 || levelcompletecheck1 == 9)
			{
				Application.LoadLevel("LEVEL9");
			}
		}
		
		if (GUI.Button(levelButton10,"LEVEL 10")) {
			if(levelcompletecheck1 > 9 || levelcompletecheck1 == 10)
			{
				Application.LoadLevel("LEVEL10");
			}
		}
    }
}
