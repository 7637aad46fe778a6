// Stands in for the credits-roll asset: the roll lasts a short time, then endListeners fire.
using UnityEngine;

public class Credits : MonoBehaviour
{
	public delegate void CreditsEndListener(Credits c);
	public event CreditsEndListener endListeners;

	static Credits instance;
	public float rollSeconds = 2f;
	float mLeft = -1f;

	void Awake() { instance = this; }

	public static Credits getInstance()
	{
		if (!instance) instance = new GameObject("Credits").AddComponent<Credits>();
		return instance;
	}

	public void beginCredits() { mLeft = rollSeconds; }

	void Update()
	{
		if (mLeft < 0f) return;
		mLeft -= Time.deltaTime;
		if (mLeft > 0f) return;
		mLeft = -1f;
		if (endListeners != null) endListeners(this);
	}
}
