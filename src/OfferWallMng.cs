/*
 * Opens an offer wall plugin only when a permission flag is set, and credits the crystals the
 * player earns from it. SetPermission must receive "true" before Init, showAd or getUserPoint do
 * anything. Rewards go from requestReward to the request controller. GetRewardServer then stores
 * the amount and shows a message box whose callback, AddCrystal, adds it as cash.
 */
using UnityEngine;
using System.Collections;
using SyncNetworkC2C;

public class OfferWallMng : MonoBehaviour {

	private static OfferWallMng instance;
	public string HandlerName;
	private bool TestMode = false;
	private bool bInit = false;
	private bool bPermission = false;
	private int m_getCrystal = 0;
	
	public static OfferWallMng GetInstance() {
		if(!instance) {
			instance = FindObjectOfType(typeof (OfferWallMng)) as OfferWallMng;
			if (!instance) {
				Debug.LogError ("There needs to be one active OfferWallMng script on a GameObject in your scene.");
			}
		}
		return instance;
	}

	public void SetPermission( string result )
	{
		// Only the exact, case-sensitive string "true" grants permission, and any other value,
		// such as "True", clears it.
		if( result.Equals("true") )
			bPermission = true;
		else
			bPermission = false;
	}

	public bool GerPerMissioin()
	{
		return bPermission;
	}

	public void Init()
	{
		if( bPermission )
			Nas.Plugin.Instance.init(TestMode, Singleton<ResouceDB>.Instance.m_userID, HandlerName);
	}

	public void OnShowWindow()
	{
		Util.CustomLog( "OfferWallMng.OnShowWindow() : " + AndroidMng.GetInstance().bReadPhone_Permisson );

		// Unless the stored phone permission string equals "GRANTED", the user is shown guidance
		// instead of the wall.
		if( AndroidMng.GetInstance().bReadPhone_Permisson.Equals( "GRANTED" ) )
		{
			showAd();
		}
		else
		{
			AndroidMng.GetInstance().GuideReadPhonePermissionMessage();
		}
	}
	
	public void showAd()
	{
		// 고객 ID 또는 로그인 ID등 Game에서 사용하는 ID를 입력해주세요.(최대256byte)
		if( Application.systemLanguage == SystemLanguage.Korean )
		{
			if( Nas.Plugin.Instance != null && bPermission )
				Nas.Plugin.Instance.open(Singleton<ResouceDB>.Instance.m_userID);
		}
	}
	
	public void requestReward(int crystalCount)
	{
		UserRequestController.GetInstance().OfferWallReward(crystalCount);
	}

	public void GetRewardServer( int getCrystal )
	{
		m_getCrystal = getCrystal;
		// The "AddCrystal" callback reads m_getCrystal, so it has to be set first.
		GameMng.GetInstance().ShowMessageBoxOK( Singleton<StringMng>.Instance.Get(1105, getCrystal), gameObject, "AddCrystal" );
		Singleton<UnityAnalytics>.Instance.OfferWallReward(getCrystal);		
	}

	void AddCrystal()
	{
		Singleton<ResouceDB>.Instance.AddCash( m_getCrystal );
	}

	public void getUserPoint()
	{
		if( bPermission )
			StartCoroutine(co_getUserPoint());
	}

	IEnumerator co_getUserPoint()
	{
		// Waits three seconds before asking the plugin for the user's points.
		yield return new WaitForSeconds(3.0f);
		if(Nas.Plugin.Instance != null)
		{
			Nas.Plugin.Instance.getUserPoint();
		}
	}
}
