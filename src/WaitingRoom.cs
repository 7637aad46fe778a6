/*
 * Drives the PvP matchmaking wait screen. Start plays search music, hides the target, clears
 * startPvp, shows a tip and schedules a ghost battle request after ConstData.PVPGhostWaitTime.
 * When startPvp is raised, LateUpdate clears it and calls FindAction. FindAction cancels that
 * request, halts the spinning circle and runs TargetToCenter: the circle turns back over 0.5 s,
 * the target fades in for its tween duration, the effect and sound play, and after 1.5 s the scene
 * changes to VsUI. GetInstance finds the scene's instance on first use and caches it.
 */
using UnityEngine;
using System.Collections;

public class WaitingRoom : MonoBehaviour {

	private static WaitingRoom instance;

	public TweenAlpha tweenTarget;
	public TweenRotation tweenCircle;
	public TweenRotation tweenCircleOut;
	public GameObject searchingLabel;
	public GameObject startEffect;
    public UILabel tipLabel;

	public static WaitingRoom GetInstance()
	{
		if(!instance)
		{
			instance = FindObjectOfType(typeof(WaitingRoom)) as WaitingRoom;
			
			if(!instance)
				Debug.LogError("There needs to be one active UIMng script on a GameObject in your scene.");
		}
		
		return instance;
	}

	void Start () {

        Singleton<PvpData>.Instance.BotPlay(false);


		SoundMng.sharedManager.PlayMusic("Search", true);

		HideTarget();

		Singleton<UpdateFlag>.Instance.StartPvp(false);

        tipLabel.text = Singleton<StringMng>.Instance.GetTip();

        PlayUI.bLoseSendBestTime = false;

        StartCoroutine(RequestGhostMatching());
	}

    IEnumerator BotGhostMatching()
    {
        yield return new WaitForSeconds(1.0f);

        PVPRequestController.GetInstance().BotBattle();

        Singleton<PvpData>.Instance.BotPlay(true);
    }

	IEnumerator RequestGhostMatching()
	{
		yield return new WaitForSeconds(Singleton<ConstData>.Instance.PVPGhostWaitTime);

		Singleton<DBControllerRefer>.Instance.StartBattleWithGhost();
	}

	void FindAction()
	{
		// Stopping coroutines cancels a pending RequestGhostMatching, so a found match is not
		// followed by a ghost battle request.
		StopAllCoroutines();

		tweenCircle.enabled = false;
		
		searchingLabel.SetActive(false);
		
		StartCoroutine(TargetToCenter());
	}
	
	IEnumerator TargetToCenter()
	{
		yield return new WaitForSeconds(CircleReturnToZero());
		
		yield return new WaitForSeconds(ShowTarget());
		startEffect.SetActive(true);		
		SoundMng.sharedManager.PlaySound("Fire_02");
		
		yield return new WaitForSeconds(1.5f);
		
		GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);

        RevengeUI.SetAnotherState(RevengeUI.AnotherState.Wait);

        Singleton<PvpData>.Instance.FirstMatch(true);
	}
	
	float ShowTarget()
	{
		tweenTarget.gameObject.SetActive(true);
		
		tweenTarget.ResetToBeginning();
		tweenTarget.enabled = true;
		
		return tweenTarget.duration;
	}
	
	void HideTarget()
	{
		tweenTarget.gameObject.SetActive(false);
		tweenTarget.enabled = false;
	}
	
	/// <summary>
	/// Sets the outer circle to rotate from its current angle to the next half turn, and returns
	/// the duration for the caller to wait. Unity reports euler z in the 0–360 range, so a z of 250
	/// turns to 360 and a z of 90 turns to 180.
	/// </summary>
	float CircleReturnToZero()
	{
		tweenCircleOut.style = UITweener.Style.Once;
		tweenCircleOut.from = tweenCircleOut.GetComponent<Transform>().localRotation.eulerAngles;
		
		Vector3 to = Vector3.zero;
		
		if(tweenCircleOut.from.z < 180)
		{
			to.z = 180;
		}
		else if(tweenCircleOut.from.z < 360)
		{
			to.z = 360;
		}
		
		tweenCircleOut.to = to;
		tweenCircleOut.duration = 0.5f;
		
		tweenCircleOut.ResetToBeginning();
		tweenCircleOut.enabled = true;
		
		return tweenCircleOut.duration;
	}

	void LateUpdate () {
	
		if(Singleton<UpdateFlag>.Instance.startPvp)
		{
			Singleton<UpdateFlag>.Instance.StartPvp(false);
			FindAction();
		}
	}

	void Destroy()
	{
		StopAllCoroutines();
	}
}
