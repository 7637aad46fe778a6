/*
 * Fills a record panel with localized row titles and the player's stored statistics each time it
 * is enabled, and fades it in and out with a TweenAlpha on the same object. ShowMessageBox only
 * activates the GameObject. Unity then calls OnEnable, which rebuilds every label through SetLabel
 * before the parent UiBase's OnEnable runs and the fade plays forward. OnClose and OnOK share the
 * Close coroutine, which reverses the fade and deactivates the object once it ends. Each title and
 * its value share one TITLE index into m_Title and m_Desc.
 */
using UnityEngine;
using System.Collections;
/*
	RecordUI
	시간 : 2013. 12. 19  
	파일 : RecordUI.cs
	설명 : 기록.

*/
public class RecordUI : UiBase
{
	/// <summary>
	/// Each member is an index into both m_Title and m_Desc, so both arrays need at least 13
	/// elements, ordered in the inspector to match this list; TSP is index 12.
	/// </summary>
	enum TITLE
	{
		SERVER,
		ID,
		RANK,	
		BR,	
		BP,	
		BC,
		WC,
		WR,	
		BW,
		TAB,		
		RMB,
		MGC,
		TSP, //상태창포인트 총합
	}

	public UILabel[] m_Title;
	public UILabel[] m_Desc;

	public UILabel	m_TitleCountry;
	public UI2DSprite	m_CountrySprite;

	//----------------------------------------------------------------
	public RecordUI()
	{

	}
	//----------------------------------------------------------------
	public void ShowMessageBox()
	{
		// Values are read in OnEnable, so they show the data stores as they are at the moment the
		// panel opens.
		gameObject.SetActive(true);	
	}

	void OnEnable()
	{
		SetLabel();
		
		GetComponentInParent<UiBase>().OnEnable();
		GetComponent<TweenAlpha>().PlayForward();
	}

	void SetLabel()
	{
		m_TitleCountry.text = Singleton<StringMng>.Instance.Get(STRING.NATION);
		HomeUI.UpdateCountryFlag(m_CountrySprite, Singleton<PlayData>.Instance.nationalCode);
		
		m_Title[(int)TITLE.SERVER].text = Singleton<StringMng>.Instance.Get(STRING.LOGIN_SERVER);
		m_Title[(int)TITLE.ID].text = Singleton<StringMng>.Instance.Get(STRING.USER_ID);
		m_Title[(int)TITLE.RANK].text = Singleton<StringMng>.Instance.Get(STRING.RANK);
		m_Title[(int)TITLE.BR].text = Singleton<StringMng>.Instance.Get(STRING.BATTLE_RANK);
		m_Title[(int)TITLE.BP].text = Singleton<StringMng>.Instance.Get(STRING.BATTLE_POINT);
		m_Title[(int)TITLE.BC].text = Singleton<StringMng>.Instance.Get(STRING.BATTLE_COUNT);
		m_Title[(int)TITLE.WC].text = Singleton<StringMng>.Instance.Get(STRING.WIN_COUNT);
		m_Title[(int)TITLE.WR].text = Singleton<StringMng>.Instance.Get(STRING.WIN_RATE);
		m_Title[(int)TITLE.BW].text = Singleton<StringMng>.Instance.Get(STRING.B_WIN);
		m_Title[(int)TITLE.TAB].text = Singleton<StringMng>.Instance.Get(STRING.TIMEATTACK_BEST);
		m_Title[(int)TITLE.RMB].text = Singleton<StringMng>.Instance.Get(STRING.RMB_RECORD);
		m_Title[(int)TITLE.MGC].text = Singleton<StringMng>.Instance.Get(STRING.MAX_GET_CASH);
		m_Title[(int)TITLE.TSP].text = Singleton<StringMng>.Instance.Get(STRING.TITLE_TOTAL_STATUS_POINT);

		m_Desc[(int)TITLE.SERVER].text = GameMng.GetInstance().GetSeverName();
		m_Desc[(int)TITLE.ID].text = Singleton<ResouceDB>.Instance.m_userID;
		m_Desc[(int)TITLE.RANK].text = RankColor.GetRankColorText(Singleton<ResouceDB>.Instance.m_rank);
		m_Desc[(int)TITLE.BR].text = RankColor.GetRankColorText(Singleton<ResouceDB>.Instance.m_rankAcm);
		m_Desc[(int)TITLE.BP].text = Singleton<ResouceDB>.Instance.m_rankPointBest.ToString();
		m_Desc[(int)TITLE.BC].text = Singleton<Util>.Instance.GetNumberFormat( Singleton<ResouceDB>.Instance.m_pvpCount );
		m_Desc[(int)TITLE.WC].text = Singleton<Util>.Instance.GetNumberFormat( Singleton<ResouceDB>.Instance.m_totalWins );

		// 0으로 나누기 방지
		if(Singleton<ResouceDB>.Instance.m_pvpCount == 0)
		{
			m_Desc[(int)TITLE.WR].text = "0.00%";
		}
		else
		{
			// The float cast on the divisor forces floating division; P2 scales by 100 with two
			// decimals, so 7 wins in 20 battles shows 35.00 with the culture's percent sign.
			m_Desc[(int)TITLE.WR].text = string.Format("{0:P2}", Singleton<ResouceDB>.Instance.m_totalWins/ (float)Singleton<ResouceDB>.Instance.m_pvpCount);
		}

		m_Desc[(int)TITLE.BW].text = Singleton<ResouceDB>.Instance.m_bestWinsCount.ToString();
		// Three decimals are kept, so 12.3456 is shown as 12.346 sec.
		m_Desc[(int)TITLE.TAB].text = string.Format("{0:0.000} sec", Singleton<ResouceDB>.Instance.m_bestTimeAttack );
		m_Desc[(int)TITLE.RMB].text = string.Format("{0:0.000} sec", Singleton<ResouceDB>.Instance.m_pvpBestTime );
		m_Desc[(int)TITLE.MGC].text = Singleton<AiTable>.Instance.GetMasterCount().ToString();
		m_Desc[(int)TITLE.TSP].text = Singleton<StatusMng>.Instance.GetTotalPoint ().ToString();
    }
	

	public void OnClose()
	{
		
		StartCoroutine(Close());
	}

    public void OnOK()
    {
        
        StartCoroutine(Close());
    }

    IEnumerator Close()
	{
		GetComponent<TweenAlpha>().Play(false);
		// Deactivating only after the tween's duration lets the reverse fade finish; deactivating
		// at once would cut it off.
		yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);
		
		gameObject.SetActive(false);		
	}
}
