/*
 * Draws a level-select grid of ten IMGUI buttons and loads a level's scene only if the saved
 * unlock count reaches that level's number. The count is read once in Start, so progress saved
 * while this scene is open is not seen until the scene reloads.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	

    /// <summary>
    /// The number of unlocked levels, read from the saved progress at Start; LEVEL n opens when it
    /// is at least n.
    /// </summary>
    int levelsUnlocked;
	// Use this for initialization
	void Start () 
	{
		// GetInt returns 0 when the key is absent. LEVEL 1 is still playable then, because its
		// button has no check.
		levelsUnlocked = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
		
		

    }
	
	// Update is called once per frame
	void Update () 
	{
	}
    void OnGUI()
    {
		// The rectangles are rebuilt on every OnGUI call, so the grid follows resolution changes.
		// There are three columns at 1/6, 1/3 and 1/2 of the width and rows at 1/8, 1/3.5 and
		// 1/2.25 of the height. LEVEL 10 sits alone in the middle column of a fourth row. Integer
		// screen sizes divided by an int truncate, e.g. 1000/6 gives 166.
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
		
		// GUI.Button returns true once per completed click, so each branch runs once per press.
		if(GUI.Button(levelButton1,"LEVEL 1")) {
			Application.LoadLevel("LEVEL1");
		}
		
		if(GUI.Button(levelButton2,"LEVEL 2")) {
			// Both tests reduce to levelsUnlocked being at least 2. With a saved value of 3,
			// levels 1 to 3 load and clicks on the later buttons do nothing.
			if(levelsUnlocked > 1 || levelsUnlocked == 2)
			{
				Application.LoadLevel("LEVEL2");
			}
		}
		
		if(GUI.Button(levelButton3,"LEVEL 3")) {
			if(levelsUnlocked > 2 || levelsUnlocked == 3)
			{
				Application.LoadLevel("LEVEL3");
			}
		}
		
		if(GUI.Button(levelButton4,"LEVEL 4")) {
			if(levelsUnlocked > 3 || levelsUnlocked == 4)
			{
				Application.LoadLevel("LEVEL4");
			}
		}
		
		if(GUI.Button(levelButton5,"LEVEL 5")) {
			if(levelsUnlocked > 4 || levelsUnlocked == 5)
			{
				Application.LoadLevel("LEVEL5");
			}
		}
		
		if(GUI.Button(levelButton6,"LEVEL 6")) {
			if(levelsUnlocked > 5 || levelsUnlocked == 6)
			{
				Application.LoadLevel("LEVEL6");
			}
		}
		
		if(GUI.Button(levelButton7,"LEVEL 7")) {
			if(levelsUnlocked > 6 || levelsUnlocked == 7)
			{
				Application.LoadLevel("LEVEL7");
			}
		}
		
		if(GUI.Button(levelButton8,"LEVEL 8")) {
			if(levelsUnlocked > 7 || levelsUnlocked == 8)
			{
				Application.LoadLevel("LEVEL8");
			}
		}
		
		if(GUI.Button(levelButton9,"LEVEL 9")) {
			if(levelsUnlocked > 8 || levelsUnlocked == 9)
			{
				Application.LoadLevel("LEVEL9");
			}
		}
		
		if (GUI.Button(levelButton10,"LEVEL 10")) {
			if(levelsUnlocked > 9 || levelsUnlocked == 10)
			{
				Application.LoadLevel("LEVEL10");
			}
		}
    }
}
