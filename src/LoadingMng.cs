using UnityEngine;
using System.Collections;

/// <summary>
/// 로딩 씬. 앞 씬(SceneChange)이 정해 둔 NextLevel 을 한 프레임 뒤에 읽는다.
/// </summary>
public class LoadingMng : MonoBehaviour
{
	public static string NextLevel = "Title";

	IEnumerator Start()
	{
		// 로딩 화면이 한 번 그려진 뒤에 다음 씬을 읽는다
		yield return null;
		Application.LoadLevel(NextLevel);
	}
}
