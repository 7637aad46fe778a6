using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class CreditsRoll : MonoBehaviour {
	public Image m_background;
	
	// Use this for initialization
	void Start () {
		// Subscribes before starting so the end event cannot be missed. This class never
		// unsubscribes.
		Credits.getInstance().endListeners += creditsEnded;
		Credits.getInstance().beginCredits();
	}

	void creditsEnded(Credits c) {
		Debug.Log("Credit roll finished!");
		OnClose();
	}
	void OnEnable()
	{

	}
	void OnClose()
	{

	}
	
	// Update is called once per frame
	void Update () {
	}
}
