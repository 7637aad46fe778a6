/*
 * Waits Delay seconds, fades out to NextSceneName over half a second, and sets the loading
 * manager's next level to Title.
 */
using UnityEngine;
using System.Collections;

public class SceneChange : MonoBehaviour {
	public string NextSceneName;
	
	public float Delay;

	IEnumerator Start () {
		yield return new WaitForSeconds(Delay);
		
		Fading.GetInstance().EndScene(NextSceneName, 0.5f);
		LoadingMng.NextLevel = "Title";
	}
}
