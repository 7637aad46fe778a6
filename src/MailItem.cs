/*
 * Shows one mail row with a live countdown. Each LateUpdate subtracts the panel's shared elapsed
 * counter from the remaining seconds captured by Init. A click hands the mail back to the panel,
 * which sets the highlight.
 */
using UnityEngine;

public class MailItem : MonoBehaviour
{
	private const int DayToSec		= 24 * 60 * 60;
	private const int HourToSec		= 60 * 60;
	private const int MinToSec		= 60;

	public UILabel senderLabel;
	public UILabel timeLabel;
	public UILabel titleLabel;
	public GameObject select;

	private MailTable.ReceveMail mailData;
	private GameObject parent;

	private float receiveTime;
	private float reaminTime;

	// 남은 시간
	private int day;
	private int hour;
	private int min;
	private int sec;

	public void Init(MailTable.ReceveMail _data, GameObject _parent)
	{
		mailData = _data;
		parent = _parent;
		SetLabel();
		SetSelectState(false);
		// 남은 시간 초기화
		receiveTime = mailData.remainTime;
	}
	private void SetLabel()
	{
		senderLabel.text	= mailData.mailData.sender;
		titleLabel.text		= mailData.mailData.title;
	}
	private void SetTime()
	{
		if (reaminTime < 0)
		{
			timeLabel.text	= "Expire";
		}
		else
		{
			// Splits the seconds into fields and drops fractions. For example, 90061 gives 1 day;
			// the remainder 3661 gives 1 hour; 61 gives 1 minute and 1 second, shown as "1Day
			// 01:01:01".
			day = (int)(reaminTime / DayToSec);
			hour = (int)((reaminTime % DayToSec) / HourToSec);
			min = (int)((reaminTime % DayToSec % HourToSec) / MinToSec);
			sec = (int)((reaminTime % DayToSec % HourToSec) % MinToSec);
			timeLabel.text = string.Format("{0}Day {1:D2}:{2:D2}:{3:D2}", day, hour, min, sec);
		}
	}
	public void SetSelectState(bool enable)
	{
		select.SetActive(enable);
	}
	public void OnSelectMail()
	{
		parent.GetComponent<MailUI>().SetSelect(mailData);
	}
	public bool IsExpire()
	{
		// Until the first LateUpdate the remaining time is still zero, so a new row counts as not
		// expired.
		if(reaminTime < 0)
			return true;

		return false;
	}
	private void LateUpdate()
	{
		reaminTime = receiveTime - MailUI.fastTime;
		SetTime();
	}
}
