/*
 * A panel that shows how many mini game plays are left, the refill countdown, and an ad offer, all
 * rebuilt every LateUpdate from ResouceDB and MiniGameTimer. StartMiniGame either starts a game
 * through MiniGameRequestController or, when no play is left and no mini game ad is enabled, shows
 * an error with the remaining time. m_bStartGame stays true after a started game, so the ad offer
 * is not shown again on this panel.
 */
using UnityEngine;

public class MiniGameUI : MonoBehaviour {
	
	public UILabel		m_miniGameCount;
	public UILabel		m_miniRemainTime;
	
	/// <summary>
	/// Holds one sprite per play, and needs at least ConstData.MiniGame_Max entries, because both
	/// loops index it up to that count.
	/// </summary>
	public UISprite[]	m_CountSprite;
	
	public GameObject 	m_ADShow;
	public UILabel 		m_ADText;
	
	bool 				m_bStartGame;
	
	int hour;
	int min;
	

	int sec;
	int remain;
	
	void Awake()
	{
		m_bStartGame	=	false;
		
		// On the resolution that GameMng flags with bResolution34, the whole panel is shrunk to
		// three quarters of its size.
		if(GameMng.bResolution34)
		{
			transform.localScale *= 0.75f;
		}
		m_ADText.text = Singleton<StringMng>.Instance.Get(1138);
	}
	
	public void StartMiniGame()
	{
		if(Singleton<ResouceDB>.Instance.MiniGameAble())
		{
			m_bStartGame	=	true;
			MiniGameRequestController.GetInstance().MiniGameStart();
		}
		else
		{
			if(!UnityAds.GetInstance().MiniGameAdEnable())
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_MiniGameErr, MiniGameTimer.GetInstance().GetRemainTime()));
		}
	}
	
	void LateUpdate() 
	{
		if(Singleton<ResouceDB>.Instance.MiniGameAble())
		{
			m_ADShow.SetActive(false);

			m_miniGameCount.text	=	string.Format("1 / {0}", Singleton<ResouceDB>.Instance.m_miniGameCount);
			for(int i=0; i<Singleton<ConstData>.Instance.MiniGame_Max; i++)
			{
				// Spent plays are dimmed, and gray times gray gives a darker gray. For example,
				// with MiniGame_Max 5 and a count of 3, indices 0 and 1 are dimmed and 2 to 4 stay
				// white.
				m_CountSprite[i].color	=	i < Singleton<ConstData>.Instance.MiniGame_Max - Singleton<ResouceDB>.Instance.m_miniGameCount ? Color.gray * Color.gray : Color.white;
			}
			m_miniRemainTime.text	=	"-";
		}
		else
		{
			for(int i=0; i<Singleton<ConstData>.Instance.MiniGame_Max; i++)
			{
				m_CountSprite[i].color	=	Color.gray * Color.gray;
			} 

			// The leading [ff0000] is an NGUI color tag, so the count is shown in red while no
			// play is left.
			m_miniGameCount.text	=	string.Format("[ff0000]1 / {0}", Singleton<ResouceDB>.Instance.m_miniGameCount);
			SetTimer();
			// The ad offer shows only while no play is left, no game has been started from this
			// panel, and ResouceDB says a mini game ad is enabled.
			if(!m_bStartGame && Singleton<ResouceDB>.Instance.IsEnableMiniGameAd())
				m_ADShow.SetActive(true);
			else
				m_ADShow.SetActive(false);
		}
	}
	
	/// <summary>
	/// Splits the whole remaining seconds into three parts. For example, 3725 seconds gives hour 1,
	/// min 2 and sec 5, shown as "01:02:05".
	/// </summary>
	void SetTimer()
    {
		remain = (int)MiniGameTimer.GetInstance().m_ReaminTime;		
		hour = remain/3600;
		min = (remain%3600)/60;
		sec	= (remain%3600)%60;
		
		m_miniRemainTime.text		=	string.Format("{0:D2}:{1:D2}:{2:D2}", hour, min, sec);
		
	}
}
