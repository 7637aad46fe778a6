/*
 * Unity component whose methods deactivate its object or stop its Animator.
 */
using UnityEngine;

public class SoundImage : MonoBehaviour {
	
	public void Disable() {
		gameObject.SetActive(false);
	}


	public void DiableAni()
	{
		// Needs an Animator on this same object, or this line throws.
		GetComponent<Animator>().enabled = false;
	}
}
