/*
 * Runs the on-screen gun parts for one assembly round. InitGun fills the in-use list with the
 * selected gun's parts whose IsFirstShow is true. It places them at layout slots picked by the
 * start count, shuffles the slots outside the tutorial, and hides spare slots. AssembleParts
 * reports the result for PVP, follow or ghost play, then the Move coroutine slides the second part
 * onto the first. On arrival MoveProcess hides the first part, turns the second into the result
 * part, and either ends the round or refreshes hints. Parts are found by GameObject names equal to
 * their numeric IDs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

public class PartsMng : MonoBehaviour
{
	/// <summary>
	/// Sentinel for "no part" in m_AssemAble1, m_AssemAble2 and FindEnableParts.
	/// </summary>
	private const int   NOT_FOUND = -1;
	////sprite parts
	public GunTouch[] partsList;
	public GameObject m_Complete;
	/// <summary>
	/// The dummy arrays hold layout anchors for start counts 7 to 10. SetPosition reads indexes 0
	/// to count-1, so each array needs at least that many entries.
	/// </summary>
	public Transform[] dummy7;
	public Transform[] dummy8;
	public Transform[] dummy9;
	public Transform[] dummy10;

	private static PartsMng instance;
	/// <summary>
	/// Slot positions, rebuilt by SetPosition and indexed through the shuffled pattern in
	/// SetReadyAction.
	/// </summary>
	private List<Vector3> m_vPartsList = new List<Vector3>();
	/// <summary>
	/// The partsList entries in use for the current gun, in the order of the selected gun's parts
	/// list.
	/// </summary>
	private List<GunTouch> m_usePartsList = new List<GunTouch>();
	private bool m_bIsHelp = false;
	/// <summary>
	/// Indexes into m_usePartsList of one joinable pair, or NOT_FOUND; set by
	/// HelpFindAssemAbleParts.
	/// </summary>
	private int m_AssemAble1 = NOT_FOUND;
	private int m_AssemAble2 = NOT_FOUND;
	/// <summary>
	/// Each Move frame adds this speed to a running step.
	/// </summary>
	private float m_speed;

	private int m_tutoParts = 0;

	[HideInInspector]
	public int m_tutoTouchParts1 = 0;
	[HideInInspector]
	public int m_tutoTouchParts2 = 0;

	public static PartsMng GetInstance() // static Main Function
	{
		if(instance == null) 
		{
			instance = (PartsMng) FindObjectOfType(typeof(PartsMng));
			if (instance == null) 
			{
				Debug.LogError("There needs to be one active PartsMng script on a GameObject in your scene.");
			}
		}
		return instance;
	}

	void SetPosition()
	{
		m_vPartsList.Clear();
		// The branch is chosen by start count; only counts 7 to 10 have a layout array, and any
		// other count adds no positions.
		for(int i=0; i<Singleton<PlayerData>.Instance.selectGunParts.m_startCount; ++i)
		{
			if(Singleton<PlayerData>.Instance.selectGunParts.m_startCount == 7)
			{
				m_vPartsList.Add(dummy7[i].transform.localPosition);
			}
			else if(Singleton<PlayerData>.Instance.selectGunParts.m_startCount == 8)
			{
				m_vPartsList.Add(dummy8[i].transform.localPosition);
			}
			else if(Singleton<PlayerData>.Instance.selectGunParts.m_startCount == 9)
			{
				m_vPartsList.Add(dummy9[i].transform.localPosition);
			}
			else if(Singleton<PlayerData>.Instance.selectGunParts.m_startCount == 10)
			{
				m_vPartsList.Add(dummy10[i].transform.localPosition);
			}
			
		}
		
	}

	public void InitGun()
	{
		//active parts list init
		m_usePartsList.Clear();
		// The list was just cleared, so this only hides both helper fingers.
		ResetHelp ();

		SetPosition ();

		//about parts
		int idx = 0;
		// idx fills partsList from slot 0, so partsList must have at least as many entries as
		// parts shown first.
		foreach(var iter in Singleton<PlayerData>.Instance.selectGunParts.m_partsList)
		{
			if(iter.Value.IsFirstShow())
			{
				partsList[idx].InitParts(iter.Value, Singleton<PlayerData>.Instance.selectGun.m_name, false);
				m_usePartsList.Add(partsList[idx]);
				idx++;
			}
		}

		PartGenerator.GetInstance().InitRegisterParts();

		// This must follow SetPosition and the list fill, because it reads both.
		SetReadyAction();

		// Example: with start count 8 and ten slots, slots 8 and 9 are deactivated.
		ClearSuffleList ();
		SetSpeed ();
	}

	private void SetSpeed()
	{
		string setString = string.Empty;
		// Only the returned speed is kept; the string filled by ref is dropped.
		m_speed = CalcStat.CalcTotalPartsMoveSpeed(ref setString);
	}

	public void ClearSuffleList()
	{
		for(int i=0; i<partsList.Length; ++i)
		{
			if(i >= Singleton<PlayerData>.Instance.selectGunParts.m_startCount)
			{
				partsList[i].gameObject.SetActive(false);
			}
		}
	}

	public void SetReadyAction()
	{
		// pattenList maps used part i to slot pattenList[i]. In the tutorial it stays 0, 1, 2…, so
		// the layout is fixed; otherwise a shuffle such as [3,0,…] puts the first part at slot 3.
		List<int> pattenList = new List<int>();
		for(int i=0; i < Singleton<PlayerData>.Instance.selectGunParts.m_startCount; ++i)
		{
			pattenList.Add(i);
		}

		//Suffle
		if(!Singleton<PlayData>.Instance.m_bIsTutorial)
		{
			pattenList = Singleton<Util>.Instance.ShuffleList(pattenList);
		}

		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			m_usePartsList[i].SetReady(m_Complete.transform.position, m_vPartsList[pattenList[i]]);
		}
	}

	public void StartReadyAction()
	{
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			m_usePartsList[i].gameObject.SetActive(true);
			// Each part is activated before its ready animation starts.
			m_usePartsList[i].StartReadyAction();
		}
	}

	public int CheckAssembleAble(int parts1, int parts2)
	{
		return Singleton<PlayerData>.Instance.selectGunParts.CheckSumAble(parts1, parts2);
	}

	public void SetNoramlState(int parts1, int parts2)
	{
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			//1
			if(m_usePartsList[i].name.CompareTo(parts1.ToString()) == 0)
			{
				// The else-if means a part matching parts1 is never also checked against parts2.
				StartCoroutine(m_usePartsList[i].SelectToNoraml());
			}
			//2
			else if(m_usePartsList[i].name.CompareTo(parts2.ToString()) == 0)
			{
				StartCoroutine(m_usePartsList[i].SelectToNoraml());
			}
		}
	}

	public void AssembleParts(int parts1, int parts2, int resultParts)
	{
		// PVP and follow send the result's action value to the server, ghost recording stores it
		// as a time, and other modes send nothing.
		if(PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP ||
		   PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
		{
			Singleton<DBControllerRefer>.Instance.SendBattleAction(Singleton<PlayerData>.Instance.selectGunParts.GetActionValue(resultParts), 0, 0);
		}
		else if(PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST)
		{
			Singleton<GhostData>.Instance.SetPlayerGhostTime(Singleton<PlayerData>.Instance.selectGunParts.GetActionValue(resultParts));
		}

		// Both default to the first used part when a name is not matched.
		GunTouch objPart1 = m_usePartsList[0];
		GunTouch objPart2 = m_usePartsList[0];
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			//1
			if(m_usePartsList[i].name.CompareTo(parts1.ToString()) == 0)
			{
				objPart1 = m_usePartsList[i];
			}
			//2
			else if(m_usePartsList[i].name.CompareTo(parts2.ToString()) == 0)
			{
				objPart2 = m_usePartsList[i];
			}
		}
		StartCoroutine(Move(objPart1, objPart2, resultParts));
	}

	//when assemble complete during play
	//a is position make gun   b : Hiding 
	void MoveProcess(GunTouch objPart1, GunTouch objPart2, int resultParts)
	{
		// objPart1 is the fixed target and is hidden; objPart2 becomes the result part in its
		// place.
		ResetTweenAlpha (objPart1, objPart2);
		//@a move complete : undisplay
		objPart1.gameObject.SetActive(false);
		//@b change image
		ChangeParts(objPart2, resultParts);
		//@b luminous animation
		objPart2.RunAni();
		objPart2.ShowGlowEffect (true);
		Singleton<PlayerData>.Instance.selectGunParts.m_partsList[resultParts].PlaySoundAsm();

		// A finished gun hides the last part after a delay. Otherwise the tutorial step is checked
		// and the hints are refreshed and shown at once.
		if(Singleton<PlayerData>.Instance.selectGunParts.IsAssemComplete(resultParts))
		{
			StartCoroutine(HideLastParts(objPart2));

			if(Singleton<PlayData>.Instance.m_bIsTutorial)
			{
				TutorialMng.GetInstance().ShowDialLogue();
			}
			else
			{
				PlayMng.GetInstance().EndAssemble();
			}
		}
		else
		{
			if(Singleton<PlayData>.Instance.m_bIsTutorial)
			{
				SetTutorialAssemb(resultParts);
			}
			
			ShowHelp(true);
		}
	}
	
	IEnumerator HideLastParts(GunTouch parts)
	{
		// The half-second wait lets the result's animation and glow play before it disappears.
		yield return new WaitForSeconds(0.5f);
		
		parts.DisableHelp();
		parts.gameObject.SetActive(false);
		
		HelperMng.GetInstance().DisableFinger();
	}

	IEnumerator Move(GunTouch objPart1, GunTouch objPart2, int resultParts)
	{
		// The target is taken once, since objPart1 does not move.
		Vector3 vTarget = objPart1.transform.position;
		float AccumDelta = 0;

		// Colliders go off so neither part can be touched while in flight.
		objPart1.SetBoxCollider(false);
		objPart2.SetBoxCollider(false);

		objPart2.HideFinger();
		objPart2.ShowGlowEffect (false);
		
		while(true)
		{
			// Death ends the loop without MoveProcess, leaving the part where it is. Pause yields
			// without growing AccumDelta.
			if(PlayMng.GetInstance().IsDeath())
			{
				break;
			}else if (PlayUI.GetInstance ().IsPause()) {
				yield return null;			
				continue;
			}

			// The step grows every frame, so motion speeds up. With speed 10 at 60 fps the steps
			// are about 0.17, 0.33, 0.5… units.
			AccumDelta += Time.deltaTime * m_speed;
			objPart2.transform.position = Vector3.MoveTowards(objPart2.transform.position, vTarget, AccumDelta);

			// MoveTowards lands exactly on the target once the distance left is within the step,
			// so exact equality ends the move.
			if(objPart2.transform.position == vTarget)
			{
				MoveProcess(objPart1, objPart2, resultParts);
				CreateAssemblySfx(vTarget);
				yield break;
			}
			
			yield return null;
		}
	}

	void CreateAssemblySfx(Vector3 pos)
	{
		Transform t = PoolManager.Pools["SFX"].prefabs["SFX_AssOK"];
		SpawnPool pool = PoolManager.Pools["SFX"];
		// The assembly effect is spawned from the SFX pool at the joint, at unit scale.
		Transform instance = pool.Spawn(t, pos, Quaternion.identity);
		instance.localScale = Vector3.one;

	}

	void ChangeParts(GunTouch newParts, int resultParts)
	{
		PartsTable.PartsData pd = Singleton<PlayerData>.Instance.selectGunParts.m_partsList[resultParts];
		// The part is re-initialised with the result's data; the final true differs from the false
		// used in InitGun.
		newParts.InitParts(pd, Singleton<PlayerData>.Instance.selectGun.m_name, true);
	}

	public void ResetHelp()
	{
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			m_usePartsList[i].SetColor(Color.white);
		}

		HelperMng.GetInstance ().HideFinger1 ();
		HelperMng.GetInstance ().HideFinger2 ();
	}

	void ResetTweenAlpha(GunTouch objPart1, GunTouch objPart2)
	{
		objPart1.DisableHelp();
		objPart2.DisableHelp ();
	}

	public void SetHelp(bool bEnable)
	{
		m_bIsHelp = bEnable;
		// Storing the flag first matters, because ShowHelp returns early while it is false.
		ShowHelp (false);
	}

	void ShowHelp(bool bNowShow)
	{
		//help not opne
		if(m_bIsHelp == false || Singleton<PlayData>.Instance.m_bIsTutorial == true) return;

		//find Part
		FindAssemAbleParts();
		if(m_AssemAble1 != NOT_FOUND && m_AssemAble2 != NOT_FOUND)
		{
			m_usePartsList[m_AssemAble1].SetHelp(1, bNowShow);
			m_usePartsList[m_AssemAble2].SetHelp(2, bNowShow);
		}
	}
	public void PlayerShakeGuideColor()
	{
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			if(m_usePartsList[i].gameObject.activeInHierarchy)
			{
				m_usePartsList[i].GetComponent<GunTouch>().StartShakeGuide();
			}
		}

		WaitShowFinger();
	}

	public void WaitShowFinger()
	{
		StartCoroutine(WaitShowFingerEnum());
	}
	
	IEnumerator WaitShowFingerEnum()
	{
		float fTime = 0;
		// This runs on unscaled time, so it lasts two real seconds even at time scale 0. Fingers
		// are hidden every frame, then shown at the end.
		while(fTime < 2.0f)
		{
			fTime += Time.unscaledDeltaTime;
			for(int i=0; i<m_usePartsList.Count; ++i)
			{
				if(m_usePartsList[i].gameObject.activeInHierarchy)
				{
					m_usePartsList[i].GetComponent<GunTouch>().HideFinger();
				}
			}
			yield return null;
		}
		
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			if(m_usePartsList[i].gameObject.activeInHierarchy)
			{
				m_usePartsList[i].GetComponent<GunTouch>().ShowFinger();
			}
		}
	}

	public void FindAssemAbleParts()
	{
		HelpFindAssemAbleParts();
	}

	public void HelpFindAssemAbleParts()
	{
		m_AssemAble1 = NOT_FOUND;
		m_AssemAble2 = NOT_FOUND;

		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			if(m_usePartsList[i].gameObject.activeInHierarchy)
			{
				// The part's name is parsed as its ID to read its ableparts partner. The first
				// active part with an active partner wins.
				int enableParts = FindEnableParts(Singleton<PlayerData>.Instance.selectGunParts.m_partsList[int.Parse(m_usePartsList[i].name)].ableparts);

				if(enableParts != NOT_FOUND)
				{
					m_AssemAble1 = i;
					m_AssemAble2 = enableParts;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Returns an index into m_usePartsList, not a part ID.
	/// </summary>
	private int FindEnableParts(int partsID)
	{
		string setResult = partsID.ToString();

		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			if(m_usePartsList[i].gameObject.activeInHierarchy)
			{
				if(m_usePartsList[i].name.CompareTo(setResult) == 0)
				{
					return i;
				}
			}
		}

		return NOT_FOUND;
	}

	public void SetTutorialData(int tutoParts, int tutoTouchParts1, int tutoTouchParts2)
	{
		m_tutoParts = tutoParts;
		m_tutoTouchParts1 = tutoTouchParts1;
		m_tutoTouchParts2 = tutoTouchParts2;

		SetTutorialTouchParts();
	}

	//default parts hide parts setting
	void SetTutorialTouchParts()
	{
		string setTargetParts1 = m_tutoTouchParts1.ToString();
		string setTargetParts2 = m_tutoTouchParts2.ToString();

		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			// Only the two tutorial parts get a finger and a collider; every other part loses
			// touch and is reset to white.
			if(m_usePartsList[i].name.CompareTo(setTargetParts1) == 0)
			{
				HelperMng.GetInstance().ShowFinger1(m_usePartsList[i].transform);
				m_usePartsList[i].SetBoxCollider(true);
			}
			else if(m_usePartsList[i].name.CompareTo(setTargetParts2) == 0)
			{
				HelperMng.GetInstance().ShowFinger2(m_usePartsList[i].transform);
				m_usePartsList[i].SetBoxCollider(true);
			}
			else
			{
				m_usePartsList[i].SetBoxCollider(false);
				m_usePartsList[i].SetColor(Color.white);
			}
		}
	}

	public void DisableTouch()
	{
		for(int i=0; i<m_usePartsList.Count; ++i)
		{
			m_usePartsList[i].SetBoxCollider(false);
		}
	}

	public void EnableTutoTouch()
	{
		SetTutorialTouchParts();
	}

	void SetTutorialAssemb(int partsNo)
	{
		// The dialogue advances only when the assembled result is the tutorial's target part.
		if(m_tutoParts == partsNo)
		{
			TutorialMng.GetInstance().ShowDialLogue();
		}
	}
}
