/*
 * Lists received mails as rows under a grid and tracks which one is selected. SetList builds one
 * row per table entry, keyed by its handle, and preselects the first. SetSelect moves the
 * highlight, and OnShow sends a gift request for the selected mail while it has not expired. A
 * static elapsed counter advanced each LateUpdate feeds every row's countdown, and a shared update
 * flag triggers a full rebuild.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MailUI : UiBase
{
	public GameObject mailPrefab;
	public UIScrollView ScrollView;

	public UIGrid grid;
	public UIButton showBtn;

	private bool isInit					= false;
	private Dictionary<int, MailItem> mailList = new Dictionary<int, MailItem>();

	// 현재 선택된 메일
	private MailTable.ReceveMail selectMail = null;

	public static float fastTime		= 0;

	private List<GameObject> gridList = new List<GameObject>();

	private void OnEnable()
	{
		base.OnEnable();
		Init();
		StartCoroutine(ResetPostionScrollView());
	}

	IEnumerator ResetPostionScrollView()
	{
		grid.enabled = true;
		// 리펄 강제
		grid.repositionNow = true;

		// The grid repositions during the frame, so the panel is updated and the scroll view reset
		// only after the frame ends.
		yield return new WaitForEndOfFrame();

		ScrollView.gameObject.GetComponent<UIPanel>().Update();
		// 스크롤 포지션 다시 설정
		ScrollView.ResetPosition();

	}
	private void Init()
	{
		if (!isInit)
		{
			isInit = true;
			SetList();
			SetFirstItem();
			// Only the first enable resets the shared counter; a later Refresh keeps it running.
			fastTime = 0;
		}
	}
	private void Refresh()
	{
		Clear();

		SetList();
		SetFirstItem();
	}
	private void Clear()
	{
		selectMail = null;

		for (int i = 0; i < gridList.Count; i++)
		{
			Destroy(gridList[i].gameObject);
		}
		gridList.Clear();
		mailList.Clear();
	}
	private void SetList()
    {
		int childNum		= 0;
        foreach (var element in Singleton<MailTable>.Instance.m_receveList)
        {
            GameObject reward = NGUITools.AddChild(grid.gameObject, mailPrefab);

			gridList.Add(reward);

			reward.name = element.Key.ToString();

            reward.GetComponent<MailItem>().Init(element.Value, this.gameObject);
			// The handle is the dictionary key, so a repeated handle makes Add throw.
			mailList.Add(element.Value.handle, reward.GetComponent<MailItem>());

			if (childNum == 0)
			{
				selectMail = element.Value;
			}

			childNum++;
        }
		grid.repositionNow = true;
    }
	private void SetFirstItem()
	{
		// 첫째 자식만 선택되어 있어야 함
		SetItemSelect(true);
	}
	// 다른 메일이 선택 되었을 경우
	public void SetSelect(MailTable.ReceveMail _data)
	{
		// Clears the old row's highlight before switching, so only one row stays marked.
		SetItemSelect(false);
		selectMail = _data;
		SetItemSelect(true);
	}
	private void SetItemSelect(bool enable)
	{
		if (selectMail != null)
		{
			mailList[selectMail.handle].SetSelectState(enable);
		}
	}
	public void OnShow()
	{
		// 유효기간이 지나지 않았을 경우
		if (selectMail != null &&
			!mailList[selectMail.handle].IsExpire())
		{
			UserRequestController.GetInstance().GiftSend(selectMail.mailData.id, selectMail.handle);
		}
	}
	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	private void LateUpdate()
	{
		if (Singleton<UpdateFlag>.Instance.mailUpdate)
		{
			// The flag is cleared before rebuilding so the refresh runs once per request.
			Singleton<UpdateFlag>.Instance.MailUpdate(false);
			Refresh();
		}
		fastTime += TimeMng.m_fDeltaTime;
		SetButtonState();
	}
	// 버튼 활성화 여부 설정
	private void SetButtonState()
	{
		if (selectMail == null)
		{
			showBtn.isEnabled = false;
		}
		else
		{
			if (mailList[selectMail.handle].IsExpire())
			{
				showBtn.isEnabled = false;
			}
			else
			{
				showBtn.isEnabled = true;
			}
		}
	}
}
