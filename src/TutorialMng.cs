using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tutorial battle's progress. Shows the lines of TutorialDialogueTable's steps in order (the last step on a win),
/// and a touch on the talk box (OnNext) moves on:
///  battle start -> round start (PlayUI.On_Start) / assembly start -> first join guide / first join -> guide for the other joins /
///  assembly done -> load (PlayMng.EndAssemble) + load arrow / load done (BulletLoadMng) -> aim arrow /
///  enemy down -> the cartoon scene (nickname entry).
/// Joins are guided one pair at a time in the parts table's order (PartsMng.SetTutorialData: only those two parts can be touched, a finger shows them).
/// </summary>
public class TutorialMng : MonoBehaviour
{
	enum STEP
	{
		NONE,
		START,		// Battle start line; a touch starts the round
		ASSEMBLE,	// Assembly start line; a touch guides the first join
		JOIN,		// Line after the first join; a touch guides the next joins
		COMPLETE,	// Assembly done line; a touch loads
		AIM,		// Aim line; a touch only closes it
		WIN,		// Enemy down line; a touch goes to the cartoon scene
	}

	public GameObject m_TalkBox;		// The child "Label" holds the line
	public GameObject m_TargetArrow;
	public GameObject m_BulletLoadArrow;

	static TutorialMng instance;

	bool m_bEnable = false;
	bool m_bStarted = false;
	bool m_bAssemble = false;
	int m_dialogue = 0;
	STEP m_step = STEP.NONE;

	// Joins to guide {part1, part2, result}, in join order
	List<int[]> m_joinList = new List<int[]>();
	int m_joinIndex = 0;

	public static TutorialMng GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(TutorialMng)) as TutorialMng;
			if (!instance)
				Debug.LogError("There needs to be one active TutorialMng script on a GameObject in your scene.");
		}
		return instance;
	}

	void Awake()
	{
		m_TalkBox.SetActive(false);
		m_TargetArrow.SetActive(false);
		m_BulletLoadArrow.SetActive(false);
	}

	public void TutorialEnable(bool enable)
	{
		m_bEnable = enable;
		if (enable)
		{
			MakeJoinList();
		}
		else
		{
			m_TalkBox.SetActive(false);
			EnableTargetArrow(false);
			EnableBulletLoadArrow(false);
		}
	}

	/// <summary>
	/// From the parts shown first (the 100s), repeatedly finds a pair "whose ableparts is among the remaining parts" and turns it into the result part,
	/// which builds the assembly order. The parts table's pairs are symmetric (A<->B), so each goes in once, by the side found first.
	/// </summary>
	void MakeJoinList()
	{
		m_joinList.Clear();
		m_joinIndex = 0;

		Dictionary<int, PartsTable.PartsData> parts = Singleton<PlayerData>.Instance.selectGunParts.m_partsList;
		List<int> remain = new List<int>();
		foreach (KeyValuePair<int, PartsTable.PartsData> pair in parts)
		{
			if (pair.Value.IsFirstShow())
				remain.Add(pair.Key);
		}
		remain.Sort();

		while (true)
		{
			int[] join = null;
			for (int i = 0; i < remain.Count && join == null; i++)
			{
				PartsTable.PartsData data = parts[remain[i]];
				if (data.result != 0 && remain.Contains(data.ableparts))
					join = new int[] { remain[i], data.ableparts, data.result };
			}
			if (join == null)
				break;

			m_joinList.Add(join);
			remain.Remove(join[0]);
			remain.Remove(join[1]);
			remain.Add(join[2]);
		}
	}

	/// <summary>
	/// Called at each tutorial point: battle start (PlayUI.Start), assembly start (PlayMng.GameStart),
	/// a guided join done (PartsMng), assembly done (PartsMng), load done (BulletLoadMng), enemy down (PlayUI.FireSucess).
	/// </summary>
	public void ShowDialLogue()
	{
		if (!m_bEnable)
			return;

		if (!m_bStarted)
		{
			// The battle scene's first call. Checked first, since the enemy's health may still hold the old value
			m_bStarted = true;
			Show(STEP.START, m_dialogue++);
		}
		else if (Singleton<EnemyData>.Instance.m_hp <= 0)
		{
			EnableTargetArrow(false);
			Show(STEP.WIN, Singleton<TutorialDialogueTable>.Instance.GetLastDialougeNum());
		}
		else if (PlayMng.GetInstance().GetState() >= PlayMng.PLAYER_STATE.TARGETING)
		{
			EnableBulletLoadArrow(false);
			EnableTargetArrow(true);
			Show(STEP.AIM, m_dialogue++);
		}
		else if (!m_bAssemble)
		{
			m_bAssemble = true;
			PartsMng.GetInstance().DisableTouch();
			Show(STEP.ASSEMBLE, m_dialogue++);
		}
		else
		{
			// The guided joins are done
			m_joinIndex++;
			if (m_joinIndex >= m_joinList.Count)
			{
				Show(STEP.COMPLETE, m_dialogue++);
			}
			else if (m_joinIndex == 1)
			{
				PartsMng.GetInstance().DisableTouch();
				Show(STEP.JOIN, m_dialogue++);
			}
			else
			{
				GuideJoin();
			}
		}
	}

	void Show(STEP step, int dialogue)
	{
		// The last line is used only on a win
		int last = Singleton<TutorialDialogueTable>.Instance.GetLastDialougeNum();
		if (step != STEP.WIN && dialogue >= last)
			dialogue = last - 1;
		m_step = step;
		m_TalkBox.transform.FindChild("Label").GetComponent<UILabel>().text = Singleton<TutorialDialogueTable>.Instance.GetDialogue(dialogue);
		m_TalkBox.SetActive(true);
	}

	void GuideJoin()
	{
		int[] join = m_joinList[m_joinIndex];
		PartsMng.GetInstance().SetTutorialData(join[2], join[0], join[1]);
	}

	/// <summary>Talk box touch: moves on according to the line shown.</summary>
	public void OnNext()
	{
		STEP step = m_step;
		if (step == STEP.NONE)
			return;

		m_step = STEP.NONE;
		m_TalkBox.SetActive(false);

		switch (step)
		{
		case STEP.START:
			PlayUI.GetInstance().On_Start();
			break;
		case STEP.ASSEMBLE:
		case STEP.JOIN:
			if (m_joinIndex < m_joinList.Count)
				GuideJoin();
			break;
		case STEP.COMPLETE:
			PlayMng.GetInstance().EndAssemble();
			EnableBulletLoadArrow(true);
			break;
		case STEP.WIN:
			// The tutorial battle ends here. The cartoon scene takes the nickname (PlayData.m_cartoonNum == 1)
			m_bEnable = false;
			Singleton<PlayData>.Instance.m_bIsTutorial = false;
			GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.CartoonUI, 0.5f);
			break;
		}
	}

	public void EnableTargetArrow(bool enable)
	{
		m_TargetArrow.SetActive(enable);
	}

	public void EnableBulletLoadArrow(bool enable)
	{
		m_BulletLoadArrow.SetActive(enable);
	}
}
