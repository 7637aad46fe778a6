using UnityEngine;
using System.Collections;

/// <summary>
/// The loading scene. One frame later it loads the NextLevel that the previous scene (SceneChange) set.
/// </summary>
public class LoadingMng : MonoBehaviour
{
	public static string NextLevel = "Title";

	IEnumerator Start()
	{
		// Loads the next scene once the loading screen has been drawn
		yield return null;
		Application.LoadLevel(NextLevel);
	}
}
