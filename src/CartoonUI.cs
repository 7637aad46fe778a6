using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The new user's cartoon scene. At first (PlayData.m_cartoonNum == 0) it turns the cartoon pages (up to the last page), then goes
/// to the tutorial battle (VsUI -> Battle); back from the battle (m_cartoonNum == 1), it asks for the nickname.
/// Once registered (ShowLastDialogue), the last page and line, then the main screen.
/// A screen touch is OnNext, the nickname OK button OnNameOK (the value of the input m_Input).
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

	const int TALK_NAME = 100;			// The line that asks for the nickname (TutorialTalk)
	const int TALK_BANWORD = 101;		// A nickname that cannot be used
	const int TALK_WELCOME = 102;		// The last line, after registering
	const int NAME_MIN = 2;
	const int NAME_MAX = 10;

	public GameObject[] m_CartoonList;	// Cartoon pages (in order; the last one comes after registering)
	public UILabel m_TalkLabel;
	public GameObject m_NameInput;		// Nickname input window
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

	/// <summary>Screen touch: the next cartoon page, and after the last page the tutorial battle. After the last line, the main screen.</summary>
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

	/// <summary>Opens the nickname input window. The OK of the taken-nickname message (DBControllerRefer.DuplicateName) comes here too.</summary>
	public void EnableNameInput()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		m_state = STATE.NAME_INPUT;
		m_TalkLabel.text = Singleton<TutorialDialogueTable>.Instance.GetTalkBoxDialogue(TALK_NAME);
		m_NameInput.SetActive(true);
	}

	/// <summary>Nickname OK: checks the length and banned words and, if they pass, registers (login -> sign-up).</summary>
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

	/// <summary>Registered (ResponseResigterUserDatadb): shows the cartoon's last page and line; a touch goes to the main screen.</summary>
	public void ShowLastDialogue()
	{
		GameMng.GetInstance().HideLoadingIndicator();
		m_NameInput.SetActive(false);
		ShowPage(m_CartoonList.Length - 1);
		m_TalkLabel.text = Singleton<TutorialDialogueTable>.Instance.GetTalkBoxDialogue(TALK_WELCOME);
		m_state = STATE.LAST;
	}
}
