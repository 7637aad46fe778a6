/*
 * Shows a seven-day attendance reward panel driven by the static fields nDayCount and
 * bReciveToday. Each enable fades the panel in and redraws its day marks and labels. OK fades out
 * and destroys the panel once today's reward is received, and otherwise sends the reward request.
 */
using UnityEngine;
using System.Collections;

public class AttendanceCheckUI : UiBase {
	public static bool bReciveToday;
	public static int nDayCount;

    public GameObject[] ReciveEnable;
	public GameObject[] ReciveCheck;
	public UILabel m_TitleLabel;
	public UILabel m_OKLabel;
	public UILabel m_NoticeLabel;
    public static GameObject AttendanceUI;

    public void Show()
    {
		gameObject.SetActive (true);
	}

    void OnEnable()
    {
        AttendanceUI = gameObject;
        this.transform.GetComponentInParent<UiBase>().OnEnable();
        GetComponent<TweenAlpha>().PlayForward();
		UpdateData ();
    }

	public void UpdateData()
	{
		for(int i=0;i<7;++i)
		{
			// nDayCount counts from 1, so nDayCount 3 checks slots 0 and 1 and highlights slot 2.
			if (i < nDayCount - 1) {
				ReciveCheck [i].gameObject.SetActive (true);
			} else {
				ReciveCheck [i].gameObject.SetActive (false);
			}

			if (i == nDayCount - 1) {
				ReciveEnable [i].gameObject.SetActive (true);
			} else {
				ReciveEnable [i].gameObject.SetActive (false);
			}

			// Once today's reward is received, the highlighted slot also shows a check.
			if (i == (nDayCount - 1) && bReciveToday) {
				ReciveCheck [i].gameObject.SetActive (true);
			}
		}	


		m_TitleLabel.text = Singleton<StringMng>.Instance.Get (1120, new object[0]);

		
		if(bReciveToday==false)
		{
			m_OKLabel.text = Singleton<StringMng>.Instance.Get (1121, new object[0]);
			m_NoticeLabel.text = Singleton<StringMng>.Instance.Get (1123, new object[0]);
		}
		else
		{
			m_OKLabel.text = Singleton<StringMng>.Instance.Get (1122, new object[0]);
			m_NoticeLabel.text = Singleton<StringMng>.Instance.Get (1124, new object[0]);
		}
   
    }

	public void OnClose()
	{
		OnOK();
	}

	public void OnOK()
	{
		if(bReciveToday)
		{
			StartCoroutine (Close ());
		}
		else
		{
			// This branch leaves the panel open.
			UserRequestController.GetInstance().WeekRewardSend();
		}
		
	}

	IEnumerator  Close()
	{
		GetComponent<TweenAlpha>().Play(false);
		
		// Waits for the tween's duration so the fade-out finishes before the panel is destroyed.
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		
		Destroy(gameObject);
	}
}
