using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 새 유저의 만화 씬. 처음(PlayData.m_cartoonNum == 0)에는 만화 페이지(마지막 페이지 앞까지)를 넘긴 뒤 튜토리얼 대전
/// (VsUI → Battle)으로 가고, 대전이 끝나 돌아오면(m_cartoonNum == 1) 닉네임을 받는다.
/// 가입이 끝나면(ShowLastDialogue) 마지막 페이지와 대사 뒤 메인으로.
/// 화면 터치는 OnNext, 닉네임 확인 버튼은 OnNameOK (입력칸 m_Input 의 값).
/// </summary>
public class CartoonUI : MonoBehaviour
{
	enum STATE
	{
		CARTOON,
		NAME_INPUT,
		WAIT,
		LAST,
	}

	const int TALK_NAME = 100;			// 닉네임을 묻는 대사 (TutorialTalk)
	const int TALK_BANWORD = 101;		// 쓸 수 없는 닉네임
	const int TALK_WELCOME = 102;		// 가입 뒤 마지막 대사
	const int NAME_MIN = 2;
	const int NAME_MAX = 10;

	public GameObject[] m_CartoonList;	// 만화 페이지 (차례대로, 마지막은 가입 뒤)
	public UILabel m_TalkLabel;
	public GameObject m_NameInput;		// 닉네임 입력 창
	public UIInput m_Input;

	static CartoonUI instance;

	STATE m_state = STATE.CARTOON;
	int m_page = 0;

	public static CartoonUI GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(CartoonUI)) as CartoonUI;
			if (!instance)
				Debug.LogError("There needs to be one active CartoonUI script on a GameObject in your scene.");
		}
		return instance;
	}

	void Start()
	{
		m_NameInput.SetActive(false);
		m_TalkLabel.text = string.Empty;

		if (Singleton<PlayData>.Instance.m_cartoonNum == 0)
		{
			ShowPage(0);
		}
		else
		{
			ShowPage(-1);
			EnableNameInput();
		}
	}

	void ShowPage(int page)
	{
		m_page = page;
		for (int i = 0; i < m_CartoonList.Length; i++)
		{
			m_CartoonList[i].SetActive(i == page);
		}
	}

	/// <summary>화면 터치: 다음 만화 페이지, 마지막 페이지 뒤에는 튜토리얼 대전. 마지막 대사 뒤에는 메인으로.</summary>
	public void OnNext()
	{
		if (m_state == STATE.CARTOON)
		{
			if (m_page + 1 < m_CartoonList.Length - 1)
			{
				ShowPage(m_page + 1);
			}
			else
			{
				m_state = STATE.WAIT;
				Singleton<PlayData>.Instance.m_cartoonNum = 1;
				PlayUI.m_playType = PlayUI.PLAY_TYPE.PVE;
				GameMng.GetInstance().ChangeScene(GameMng.SCENE_TYPE.VsUI, 0.5f);
			}
		}
		else if (m_state == STATE.LAST)
		{
			m_state = STATE.WAIT;
			GameMng.GetInstance().GoMainUI();
		}
	}

	/// <summary>닉네임 입력 창을 연다. 중복 닉네임 메시지(DBControllerRefer.DuplicateName)의 OK 도 여기로 온다.</summary>
	public void EnableNameInput()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		m_state = STATE.NAME_INPUT;
		m_TalkLabel.text = Singleton<TutorialDialogueTable>.Instance.GetTalkBoxDialogue(TALK_NAME);
		m_NameInput.SetActive(true);
	}

	/// <summary>닉네임 확인: 길이와 금칙어를 보고, 통과하면 등록(로그인 → 가입)한다.</summary>
	public void OnNameOK()
	{
		if (m_state != STATE.NAME_INPUT)
			return;

		string name = m_Input.value.Trim();
		if (name.Length < NAME_MIN)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1014, NAME_MIN));
			return;
		}
		if (name.Length > NAME_MAX)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1015, NAME_MAX));
			return;
		}

		string lower = name.ToLower();
		foreach (KeyValuePair<string, string> pair in Singleton<BanwordData>.Instance.GetList())
		{
			if (!string.IsNullOrEmpty(pair.Value) && lower.Contains(pair.Value.ToLower()))
			{
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<TutorialDialogueTable>.Instance.GetTalkBoxDialogue(TALK_BANWORD));
				return;
			}
		}

		m_state = STATE.WAIT;
		m_NameInput.SetActive(false);
		GameMng.GetInstance().ShowLoadingIndicator();
		Singleton<PlayData>.Instance.RegUserName(name);
	}

	/// <summary>가입 완료 (ResponseResigterUserDatadb): 만화의 마지막 페이지와 대사를 보여주고 터치하면 메인으로.</summary>
	public void ShowLastDialogue()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		m_NameInput.SetActive(false);
		ShowPage(m_CartoonList.Length - 1);
		m_TalkLabel.text = Singleton<TutorialDialogueTable>.Instance.GetTalkBoxDialogue(TALK_WELCOME);
		m_state = STATE.LAST;
	}
}
