/*
 * Offers rewarded video ads through Unity Ads for three rewards: stamina when action points are
 * low, gold after a cooldown of UnityAd_goldTime hours, and an extra mini-game play. Each offer
 * shows a yes/no box from GameMng, passing this object and a method name such as ShowRewardedAd.
 * The result callback then reports a finished view to the server. Two timers advanced in
 * LateUpdate space out the stamina prompts, and the gold cooldown is kept as a time string in
 * PlayerPrefs.
 */
using UnityEngine;

using UnityEngine.Advertisements;




public class UnityAds : MonoBehaviour
{

	static UnityAds instance; 

	float accTime ;           // 時短簡略化の広告クール時間積算用変数
	float accTimeZero;		// 体力ゼロ広告クール時間積算用変数


	public static UnityAds GetInstance()
	{
		if( !instance )
		{
			instance = FindObjectOfType( typeof( UnityAds ) ) as UnityAds;
			
			if( !instance )
			{
				Debug.LogError( "There needs to be one active UnityAds script on a UnityAds in your scene." );
			}
		}
		
		return instance;
	}

	// 広告表示用時間計測変数初期化
	public void InitTime ()
	{
		// Both timers start at UnityAd_Time, so a prompt is allowed once the next frame adds time
		// past it.
		accTime = Singleton<ConstData>.Instance.UnityAd_Time ;
		accTimeZero = Singleton<ConstData>.Instance.UnityAd_Time;
	}

	// 広告表示可能か
    public bool CheckAd()
    {
		// The zero-stamina prompt is checked first. The lower-stamina prompt needs action points
		// at or below UnityAd_showCondition. Both prompts need their timer above UnityAd_Time.
		if (AdShowReady ()) {
			// 体力ゼロ広告表示
			if (accTimeZero > Singleton<ConstData>.Instance.UnityAd_Time
				&& Singleton<ResouceDB>.Instance.m_actionPointCur <= 0) {
				ShowAdsMessage (true);
				return true;
			}

			// 時短簡略化広告表示
			if (accTime > Singleton<ConstData>.Instance.UnityAd_Time
				&& Singleton<ResouceDB>.Instance.m_actionPointCur <= Singleton<ConstData>.Instance.UnityAd_showCondition) {
				ShowAdsMessage (false);
				return true;
			}
			return false;
		} else {
			return false;
		}
    }

	// 広告再生可能か
    public bool AdShowReady()
    {
		if (Advertisement.IsReady ("rewardedVideo")) {
			return true;
		} else {
			return false;
		}
    }

	// 広告表示
    private void ShowAdsMessage ( bool isZero)
    {
		GameMng.GetInstance().ShowMessageBoxYesNo
				(Singleton<StringMng>.Instance.Get( 1070 ), gameObject, "ShowRewardedAd" );

		// Any prompt restarts the shared timer, and the zero-stamina prompt also restarts its own.
		if (isZero) {
			// 体力ゼロ広告表示
			accTimeZero = 0;
		}

		// 時短簡略化広告表示
        accTime = 0;
    }

	// 広告再生開始
	void ShowRewardedAd()
	{
		// Readiness is checked again when the box is answered. If the ad is not ready, nothing
		// plays and no callback runs.
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions {
				resultCallback = HandleShowResult 
			};

			Advertisement.Show ("rewardedVideo", options);
		}
	}

	// 広告再生終了後処理（体力回復）
	private void HandleShowResult (ShowResult result)
	{
		// Only a finished view sends ADSend and the analytics event; skipped or failed views only
		// log.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			UserRequestController.GetInstance().ADSend ();

			Singleton<UnityAnalytics>.Instance.ShowAd ("BULLET");

			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");

			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");

			break;
		}
	}

	void LateUpdate()
	{
		// 広告表示用時間計測
		accTime += Time.deltaTime;
		accTimeZero += Time.deltaTime;
	}



	// 無料ゴールド追加
	public void ChcekGoldAds ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			if (PlayerPrefs.HasKey ("UnityAdsGoldReward")) {
				System.TimeSpan diff = GetRemainGoldTime ();
				// The remaining minutes are the cooldown minus the elapsed time: a 3-hour cooldown
				// with 125 minutes gone shows 55.
				if (diff.TotalHours >= Singleton<ConstData>.Instance.UnityAd_goldTime) {
					AskGoldRewardShow ();
				} else {
					GameMng.GetInstance ().ShowMessageBoxResourceOK 
						(Singleton<StringMng>.Instance.Get (1115, Singleton<ConstData>.Instance.UnityAd_goldTime * 60 - (int)diff.TotalMinutes), 
						MessageBoxResource.TYPE.GOLD,
						Singleton<MailTable>.Instance.GetMailData (Singleton<ConstData>.Instance.UnityAd_goldReward).value);
				}
			} else {
				// With no stored claim time, the offer is always made.
				AskGoldRewardShow ();
			}
		} else {
			GameMng.GetInstance ().ShowMessageBoxOK
			(Singleton<StringMng>.Instance.Get (1116));		// メッセージを出す
		}
	}

	// ゴールド広告取得からの経過時間
	System.TimeSpan GetRemainGoldTime ()
	{
		// The claim time is parsed with the current culture, as it was written by
		// DateTime.ToString in ShowMessgeGetGold; a value the culture cannot read counts as long ago.
		System.DateTime getDate;
		if (!System.DateTime.TryParse (PlayerPrefs.GetString ("UnityAdsGoldReward"), out getDate)) {
			// MinValue makes the elapsed span huge, so the cooldown reads as over.
			getDate = System.DateTime.MinValue;
		}
		System.DateTime compareDate = System.DateTime.Now;
		System.TimeSpan diff = compareDate - getDate;

		return diff;
	}

	/// <summary>
	/// Uses the same cooldown test as ChcekGoldAds without the readiness check, and returns true
	/// when nothing is stored.
	/// </summary>
	public bool AbleGoldAds()
	{
		if (PlayerPrefs.HasKey ("UnityAdsGoldReward")) {
			System.TimeSpan diff = GetRemainGoldTime ();
			if (diff.TotalHours >= Singleton<ConstData>.Instance.UnityAd_goldTime) {
				return true;
			} else {
				return false;
			}
		}

		return true;
	}


	// ゴールド広告表示
	private void AskGoldRewardShow ()
	{
		GameMng.GetInstance().ShowMessageBoxResourceYesNo
		(Singleton<StringMng>.Instance.Get( 1114 ), MessageBoxResource.TYPE.GOLD, Singleton<MailTable>.Instance.GetMailData (Singleton<ConstData>.Instance.UnityAd_goldReward).value ,gameObject, "ShowRewardedGoldAd" );
	}

	// ゴールド広告再生開始
	void ShowRewardedGoldAd()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions {
				resultCallback = HandleShowGoldResult 
			};

			Advertisement.Show ("rewardedVideo", options);
		}
	}

	// ゴールド付与後表示
	public void ShowMessgeGetGold ()
	{
		GameMng.GetInstance().ShowMessageBoxOK ( Singleton<StringMng>.Instance.Get( 1117 ) );

		// This stored time starts the gold cooldown; HandleShowGoldResult does not write it.
		PlayerPrefs.SetString ("UnityAdsGoldReward", System.DateTime.Now.ToString());
	}

	// ゴールド広告再生終了後処理
	private void HandleShowGoldResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			UserRequestController.GetInstance().AdMoneySend ();

			Singleton<UnityAnalytics>.Instance.ShowAd ("GOLD");

			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");

			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");

			break;
		}
	}

	// ミニゲーム広告可能か
	public bool MiniGameAdEnable()
	{
		// Offered only while ResouceDB.m_miniGameAdFlag is false and an ad is ready. Returning
		// true means the prompt was shown.
		if (Singleton<ResouceDB>.Instance.m_miniGameAdFlag == false &&
			AdShowReady () == true) {
			GameMng.GetInstance ().ShowMessageBoxYesNo
				(Singleton<StringMng>.Instance.Get (1138), gameObject, "AdStart");

			return true;
		}
		return false;
	}

	// ミニゲーム広告表示
	private void AdStart()
	{
		// Goes through GetInstance, which returns the cached scene instance.
		GetInstance ().ShowMiniGameAd ();
	}

	// ミニゲーム広告再生開始
	public void ShowMiniGameAd()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions {
				resultCallback = HandleMiniGameResult 
			};

			Advertisement.Show ("rewardedVideo", options);
		}
	}

	// ミニゲーム広告再生終了後処理（回数プラス）
	private void HandleMiniGameResult (ShowResult result)
	{
		// A finished view asks MiniGameRequestController for the extra play; other results only
		// log.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			MiniGameRequestController.GetInstance ().MiniGameAD ();

			Singleton<UnityAnalytics>.Instance.ShowAd ("MINIGAME");

			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");

			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");

			break;
		}
	}
}
