using UnityEngine;

/// <summary>
/// The truck being driven; only the level being played is part of this project.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel;
}
