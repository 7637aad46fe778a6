using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 튜토리얼 대전 진행. 대사는 TutorialDialogueTable 의 단계를 차례로 보여주고(마지막 단계는 이긴 때),
/// 대사창 터치(OnNext)로 다음 진행:
///  대전 시작 → 라운드 시작(PlayUI.On_Start) / 조립 시작 → 첫 조합 안내 / 첫 조합 → 나머지 조합 안내 /
///  조립 완료 → 장전(PlayMng.EndAssemble) + 장전 화살표 / 장전 끝(BulletLoadMng) → 조준 화살표 /
///  적 쓰러뜨림 → 만화 씬(닉네임 입력)으로.
/// 조합은 부품표에서 순서대로 한 쌍씩 안내한다 (PartsMng.SetTutorialData: 그 두 부품만 터치 가능, 손가락 표시).
/// </summary>
public class TutorialMng : MonoBehaviour
{
	enum STEP
	{
		NONE,
		START,		// 대전 시작 대사, 터치하면 라운드 시작
		ASSEMBLE,	// 조립 시작 대사, 터치하면 첫 조합 안내
		JOIN,		// 첫 조합 뒤 대사, 터치하면 다음 조합 안내
		COMPLETE,	// 조립 완료 대사, 터치하면 장전
		AIM,		// 조준 대사, 터치하면 닫기만
		WIN,		// 적을 쓰러뜨린 대사, 터치하면 만화 씬
	}

	public GameObject m_TalkBox;		// 자식 "Label" 에 대사
	public GameObject m_TargetArrow;
	public GameObject m_BulletLoadArrow;

	static TutorialMng instance;

	bool m_bEnable = false;
	bool m_bStarted = false;
	bool m_bAssemble = false;
	int m_dialogue = 0;
	STEP m_step = STEP.NONE;

	// 안내할 조합 {부품1, 부품2, 결과}, 조합한 순서대로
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
	/// 처음 보이는 부품(100번대)부터 "ableparts 가 남은 부품에 있는" 쌍을 찾아 결과 부품으로 바꾸기를 반복해
	/// 조립 순서를 만든다. 부품표는 쌍이 대칭(A↔B)이므로 먼저 찾은 쪽 기준으로 한 번만 넣는다.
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
	/// 튜토리얼 진행 지점마다 불린다: 대전 시작(PlayUI.Start), 조립 시작(PlayMng.GameStart),
	/// 안내한 조합 완성(PartsMng), 조립 완료(PartsMng), 장전 끝(BulletLoadMng), 적 쓰러뜨림(PlayUI.FireSucess).
	/// </summary>
	public void ShowDialLogue()
	{
		if (!m_bEnable)
			return;

		if (!m_bStarted)
		{
			// 대전 씬의 첫 호출. 적 체력은 아직 이전 값일 수 있어 먼저 본다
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
			// 안내한 조합이 끝났다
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
		// 마지막 대사는 이긴 때만 쓴다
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

	/// <summary>대사창 터치: 보여준 대사에 따라 다음으로 진행한다.</summary>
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
			// 튜토리얼 대전은 여기서 끝. 만화 씬이 닉네임을 받는다 (PlayData.m_cartoonNum == 1)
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
