using UnityEngine;

/// <summary>
/// Loading scene: passes the player on to the scene named in levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;
	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
