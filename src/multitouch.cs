/*
 * Turns touches, mouse holds and arrow keys into the static accelG and deAccelG flags each frame.
 * Update clears both flags first, so they are true only while a press is held. Every touch is
 * tested, so accelerate and brake can both be held at once.
 */
using UnityEngine;

public class multitouch : MonoBehaviour 
{
	public static bool accelG,deAccelG,gearG;
	public GUITexture  Gbrake,GDrivee;
	GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	int BTouchCount;
	bool Released;
	public static GameObject controls;

	void MovementControl(Vector2 position)
	{
		// On-screen buttons count only while the control group is active. Start hides the group;
		// arrow keys work either way.
		if(controls.activeInHierarchy)
		{
			if(GDrivee.GetScreenRect().Contains(position))
			{
				accelG=true;
			}
			if(	Gbrake.GetScreenRect().Contains(position))
			{
				deAccelG=true;
			}
		}

	
	}
	void Start () 
	{
		gearG=false;
		GDrivee.pixelInset=new Rect(0,0,Screen.width/8,Screen.height/5);
		Gbrake.pixelInset=new Rect(0,0,Screen.width/12,Screen.height/6);
		
controls = GameObject.Find("NewPlayareabtns");
controls.SetActive(false);
	}
	void Update () 
	{
		accelG=false;
		deAccelG=false;
		Input.multiTouchEnabled = true;
		for (int i = 0; i < Input.touchCount; i++)
		{
			MovementControl(Input.touches[i].position);
		}
		if(Input.GetMouseButton(0))
		{
			MovementControl(Input.mousePosition);
		}
		if(Input.GetKey(KeyCode.UpArrow))
		{
			accelG = true;
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG = true;
		}
	}
	void OnMouseDrag()
	{
	
	}
}
