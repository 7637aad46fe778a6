using UnityEngine;

/// <summary>
/// Base of the game's global data and managers. A plain class, not a scene object, made once on first access
/// and kept across scene changes.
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

	// Subclasses log with print as a MonoBehaviour does.
	public static void print(object message)
	{
		Debug.Log(message);
	}
}
