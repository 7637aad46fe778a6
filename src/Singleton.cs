using UnityEngine;

/// <summary>
/// 게임 전역 데이터/매니저의 베이스. 씬 오브젝트가 아닌 일반 클래스로, 처음 접근할 때 한 번 생성되어
/// 씬이 바뀌어도 계속 유지된다.
/// </summary>
public class Singleton<T> where T : class, new()
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
				instance = new T();
			return instance;
		}
	}

	public static T GetInstance()
	{
		return Instance;
	}

	// 하위 클래스들이 MonoBehaviour 처럼 print 로 로그를 남긴다.
	public static void print(object message)
	{
		Debug.Log(message);
	}
}
