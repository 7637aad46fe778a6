/*
 * Runs the aiming step of a shot: two markers slide from start points set by the aim type toward
 * the target's local origin over the aim time, and a press on the target sprite scores how far the
 * first marker overlaps the target. Start hides everything, hooks OnShoot to the sprite's press
 * and derives aim time, aim size and reload time from the selected gun's upgrade rate.
 * SetController must run before RunTargeting or EnableTouch, since only it assigns the target
 * button. A miss freezes the markers and disables the target button, then a reload gauge counts
 * down and calls RunTargeting again. In the MINI play type there are no markers; each press only
 * reports, shakes and sometimes spawns a particle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

public class TargetMng : MonoBehaviour
{
	private const int TutorialPosType = 1;
	private const int PosRandomType = 0;
	private const int PosTypeMin = 1;
	private const int PosTypeMax = 4;

	public const int CurveMax = 4;

	/// <summary>
	/// ShowReloadUI waits this minus 0.05 s, so 0.15 s, before hiding the markers and the target.
	/// </summary>
	public static float SAFETY_RELOAD_TIME = 0.20f;

	private static TargetMng instance; 

	/// <summary>
	/// Finds the first active TargetMng in the scene on first use and caches it; if there is none
	/// it logs an error and returns null.
	/// </summary>
	public static TargetMng GetInstance()
	{
		
		if(!instance) 
		{
			instance = FindObjectOfType(typeof(TargetMng)) as TargetMng;
			if (!instance) 
				Debug.LogError ("There needs to be one active TargetMng script on a GameObject in your scene.");
		}
		return instance;
	}	

	public UISprite m_SpriteTarget;
	public GameObject[] MarkerCurveList;

	public GameObject m_gunFront;
	public GameObject m_spriteMiss;
	public GameObject m_Reroad;

	/// <summary>
	/// Marker start positions indexed by marker index, so the array for the aim type in use needs
	/// at least two entries.
	/// </summary>
	public Vector3[] vPosType1;
	public Vector3[] vPosType2;
	public Vector3[] vPosType3;
	public Vector3[] vPosType4;

	private int m_aimType;
	private float m_aimTime;
	private float m_aimSize;

	private float m_reloadTime;

	/// <summary>
	/// Two markers are made, but only element 0 is used for the hit test and for restarting the
	/// tween loop.
	/// </summary>
	private TweenPosition[] m_TweenPosMarker = new TweenPosition[2];
	private BoxCollider m_targetBtn;

	/// <summary>
	/// Blocks a second fire sound from being queued while one is waiting out its 0.12 s delay.
	/// </summary>
	private bool bFireSound = true;

	private bool bFireSucess = false;

	public GameObject m_miniGameClickAni;

	private float m_accTime;
	/// <summary>
	/// True from a miss until the reload completes; it keeps HideAll from hiding the reload panel
	/// during that time.
	/// </summary>
	private bool m_bReLoad = false;
	/// <summary>
	/// Holds the fade-out coroutine so a new miss can stop it before starting another reload.
	/// </summary>
	private Coroutine m_reloadDoneCo;


	void Start () {

		HideAll ();

		UIEventListener.Get(m_SpriteTarget.gameObject).onPress = OnShoot;
		InitAbility ();
		bFireSucess = false;


	}
	
	public void HideAll() {
		m_SpriteTarget.gameObject.SetActive (false);
		m_spriteMiss.SetActive (false);
		if (!m_bReLoad)
			m_Reroad.gameObject.SetActive (false);

		EnableMarker (false);
	}

	
	int GetRanomAimType() {
		int nType = MersenTwister.RandomRange(PosTypeMin, PosTypeMax+1);

		return nType;
	}

	/// <summary>
	/// In a tutorial the aim type is forced to 1 and the rate stays 0. Otherwise, a gun aim_type of
	/// 0 means pick one at random. The text outputs of the CalcStat calls are not used.
	/// </summary>
	void InitAbility () {
		if (Singleton<PlayData>.Instance.m_bIsTutorial) {
			m_aimType = TutorialPosType;
		}
		else {
			if (Singleton<PlayerData>.Instance.selectGun.aim_type == PosRandomType) {
				m_aimType = GetRanomAimType ();			
			}
			else {
				m_aimType = Singleton<PlayerData>.Instance.selectGun.aim_type;
			}
		}
					
		float rate = 0.0f;
		if( !Singleton<PlayData>.Instance.m_bIsTutorial )
		{
			int GunLV = Singleton<GunTable>.Instance.GetGunLevel( Singleton<PlayerData>.Instance.selectGun.m_gunID ); 
			rate = Singleton<GunUpgradeTable>.Instance.GetStatRate( GunLV, Singleton<PlayerData>.Instance.selectGun.m_gunType );
		}
		
		string valueText = string.Empty;
		string valueText_Size = string.Empty;
		string valueText_Reload = string.Empty;

		m_aimTime = CalcStat.CalcTotalAimTime( rate, ref  valueText );
		m_aimSize = CalcStat.CalcTotalAimSize( rate, ref  valueText_Size );
		m_reloadTime = CalcStat.CalcTotalReload( rate, ref  valueText_Reload );

	}

	
	public void SetController () {
		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI) {
			SetTargetForMiniGame ();
		}
		else {
			SetTarget ();
			SetMarker ();
		}
	}

	void SetTarget() {
		// Scales by aim size as a whole percentage with integer math. For example, width 200 and
		// aimSize 1.25 give 200*125/100 = 250, while aimSize 0.999 truncates to 99. Each call
		// compounds on the current size.
		m_SpriteTarget.width = m_SpriteTarget.width * (int)(m_aimSize*100);
		m_SpriteTarget.width = m_SpriteTarget.width / 100 ;

		m_SpriteTarget.height = m_SpriteTarget.height * (int)(m_aimSize*100);
		m_SpriteTarget.height = m_SpriteTarget.height / 100 ;

		// The collider radius follows the new width, and CheckSucess reads this radius.
		m_SpriteTarget.GetComponent<SphereCollider>().radius = m_SpriteTarget.width * 0.5f;

		m_targetBtn = m_SpriteTarget.GetComponent<BoxCollider>();
	}
	
	void SetTargetForMiniGame () {
		m_targetBtn = m_SpriteTarget.GetComponent<BoxCollider>();		
		EnableMiniGameAni (true);
	}

	public void EnableMiniGameAni (bool enable) {
		m_miniGameClickAni.SetActive (enable);
	}

	/// <summary>
	/// A PVE tutorial always uses curve 0. Every other case draws from the curves enabled on the
	/// gun.
	/// </summary>
	int GeCurveType () {
		int nCurveID = 0;

		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVE && Singleton<PlayData>.Instance.m_bIsTutorial) {
			nCurveID = 0;
		}
		else {
			nCurveID = GetCurveRandom ();
		}
		return nCurveID;
	}

	
	/// <summary>
	/// Collects the indices of enabled curves out of the first CurveMax and picks one of them. The
	/// log prints it 1-based.
	/// </summary>
	int GetCurveRandom () {
	
		List<int> lngesture = new List<int>();

		for (int i = 0; i < CurveMax; i++) {
			if (Singleton<PlayerData>.Instance.selectGun.curveUse [i]) {
				lngesture.Add (i);
			}
		}

		int ret = MersenTwister.RandomRange (0, lngesture.Count);

		Debug.LogFormat ("Graph Type = {0}",lngesture[ret]+1);

		return lngesture[ret];
	}

	void SetMarker() {

		int nCurveID = GeCurveType ();

			
		for (int i = 0; i < m_TweenPosMarker.Length; i++) {
			// Each call instantiates fresh markers under this object from the chosen curve prefab
			// and replaces the references in the array.
			GameObject Marker = NGUITools.AddChild(this.gameObject,MarkerCurveList[nCurveID]);
			m_TweenPosMarker[i] = Marker.GetComponent<TweenPosition>();					
			// An aim type outside 1 to 4 leaves the prefab's own from position.
			switch (m_aimType) {
			case TutorialPosType: 
				m_TweenPosMarker[i].from = vPosType1[i];
				break;
			case 2:
				m_TweenPosMarker[i].from = vPosType2[i];
				break;
			case 3:
				m_TweenPosMarker[i].from = vPosType3[i];
				break;
			case 4:
				m_TweenPosMarker[i].from = vPosType4[i];
				break;
			}
			m_TweenPosMarker[i].to = Vector3.zero;
			m_TweenPosMarker[i].duration = m_aimTime;

		}
		// Only marker 0's finish callback restarts the loop; both markers share one duration, so
		// they finish together.
		EventDelegate.Set (m_TweenPosMarker [0].onFinished, onFinishTween);
	}


	public void onFinishTween () {
		StartCoroutine (ReTweenStart ());
	}

	/// <summary>
	/// After a 0.1 s pause the markers restart from their start points, unless the enemy's hp is 0
	/// or less, in which case they are hidden.
	/// </summary>
	IEnumerator ReTweenStart() {
		yield return new WaitForSeconds (0.1f);
		if (Singleton<EnemyData>.Instance.m_hp <= 0) {
			EnableMarker (false);
		}
		else {
			EnableMarker (true);
		}
	}

	/// <summary>
	/// Rewinds each tween before toggling it, so an enable always starts from the beginning. The
	/// null check covers calls, such as HideAll in Start, made before SetMarker creates markers.
	/// </summary>
	void EnableMarker (bool bEnabled) {
		for(int i= 0; i < m_TweenPosMarker.Length; i++) {
			if(m_TweenPosMarker[i] != null) {
				m_TweenPosMarker[i].ResetToBeginning();
				m_TweenPosMarker[i].enabled = bEnabled;
				m_TweenPosMarker[i].gameObject.SetActive(bEnabled);
			}
		}
	}

	/// <summary>
	/// Freezes the markers where they are without hiding them.
	/// </summary>
	public void StopMarker () {
		for(int i= 0; i < m_TweenPosMarker.Length; i++) {
			if(m_TweenPosMarker[i] != null) {
				m_TweenPosMarker[i].enabled = false;
			}
		}
	}

	public void RunTargeting() {	
		EnableMarker (true);
		m_SpriteTarget.gameObject.SetActive(true);
		m_targetBtn.enabled = true;
		m_spriteMiss.SetActive (false);

		m_bReLoad = false;
	}

	IEnumerator PlaySound() {
		yield return new WaitForSeconds(0.12f);
		Singleton<PlayerData>.Instance.selectGun.PlaySound_Fire ();
		bFireSound = true;
	}

	void CreateParticleSfx( float x, float y ) {
		Transform prefab = PoolManager.Pools["PARTICLE"].prefabs["Hit_01"];
		SpawnPool particles = PoolManager.Pools["PARTICLE"];
		Vector3 offset = Vector3.zero;
		offset.x = x;
		offset.y = y;
		Transform spawned = particles.Spawn( prefab, Vector3.zero, Quaternion.identity );
		spawned.localScale = Vector3.one;
		spawned.localPosition = offset;
	}

	void CreateBangSfx( ) {
		Transform prefab = PoolManager.Pools["BANG"].prefabs["BANG"];
		SpawnPool particles = PoolManager.Pools["BANG"];
		Vector3 offset = Vector3.zero;
		Transform spawned = particles.Spawn( prefab, Vector3.zero, Quaternion.identity );
		spawned.localScale = Vector3.one;
		spawned.localPosition = offset;
	}

	/// <summary>
	/// Only the press-down (State true) is handled; releases do nothing.
	/// </summary>
	public void OnShoot(GameObject sender, bool State) {		
		if(State == true) {
			if (bFireSound) {				
				bFireSound = false;
				StartCoroutine (PlaySound ());
			}

			SoundMng.sharedManager.PlaySoundDelay ("Bullet_Drop",0.5f);

			if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MINI) {				
				PlayUI.GetInstance ().OnShootMiniGame ();
				StartCoroutine(Shake());
				// About half of presses spawn a hit particle at a random local offset within ±100
				// on x and ±80 on y.
				if ( MersenTwister.RandomRange(1,100) > 50 ) {
					CreateParticleSfx( MersenTwister.RandomRange(-100.0f,100.0f), MersenTwister.RandomRange(-80.0f,80.0f));
				}
			} else {
				Singleton<VibrateMng>.Instance.Run (VibrateMng.TimeType.Shoot);
				float nRate = 0.0f;
				// On a hit the rate is sent in PVP and FOLLOW, reported, and everything is hidden.
				// A rate of exactly 100 or a dead enemy adds the bang effect.
				if (CheckSucess (ref nRate)) {
					if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW) {
						Singleton<DBControllerRefer>.Instance.SendBattleAction ((int)BattleActionDataTables.BATTLE_ACTION_TYPE.TARGETING, nRate, 0);
					}
					bFireSucess = true;
					PlayUI.GetInstance ().On_FireSucess (nRate);
					HideAll ();					
					if (PlayUI.m_playType != PlayUI.PLAY_TYPE.MINI) {
						if (nRate == 100.0f || Singleton<EnemyData>.Instance.m_hp <= 0) {
							CreateBangSfx ();					
						}						
					}

				} else {
					// On a miss the gun front is hidden until ReloadEffectDone restores it, and
					// the reload starts at once.
					bFireSucess = false;
					m_gunFront.SetActive(false);
					Singleton<PlayerData>.Instance.selectGun.PlaySound_Miss ();
					PlayUI.GetInstance ().On_Fire ();
					StartCoroutine (ShowMiss ());
					ShowReload ();
					if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW) {
						Singleton<DBControllerRefer>.Instance.SendBattleAction ((int)BattleActionDataTables.BATTLE_ACTION_TYPE.TARGET_MISS, 0, 0);
					}
				}
			}
		}
	}

	/// <summary>
	/// The rate is the overlap depth of the two circles, capped at 100. For example, target radius
	/// 60, marker radius 20 and distance 50 give 80-50 = 30. Target radius 100, marker radius 20
	/// and distance 5 give 115, which is capped to 100. Circles that do not touch return false with
	/// rate 0.
	/// </summary>
	bool CheckSucess(ref float fRate) {
		Vector3 posTarget = m_SpriteTarget.GetComponent<SphereCollider> ().transform.localPosition;
		Vector3 posMarker = m_TweenPosMarker [0].GetComponent<Marker> ().transform.localPosition;

		float distance = Vector3.Distance (posTarget, posMarker);

		float MarkerRadius = m_TweenPosMarker [0].GetComponent<SphereCollider> ().radius;
		float TargetRadius = m_SpriteTarget.GetComponent<SphereCollider> ().radius;

		if ( distance <= MarkerRadius + TargetRadius) {
			fRate = TargetRadius + MarkerRadius - distance;
			if(fRate > 100 )
				fRate = 100;
			return true;
		} else if ( TargetRadius - MarkerRadius > distance) {
			fRate = 100;
			return true;
		}else {
			fRate = 0;
		}
		return false;
	}

	/// <summary>
	/// Plays the miss tween once from its start and hides the sprite after one tween duration.
	/// </summary>
	IEnumerator ShowMiss() {
		m_spriteMiss.SetActive(true);
		m_spriteMiss.GetComponent<TweenPosition>().ResetToBeginning ();
		m_spriteMiss.GetComponent<TweenPosition>().enabled = true;
		
		yield return new WaitForSeconds(m_spriteMiss.GetComponent<TweenPosition>().duration);	
		
		m_spriteMiss.SetActive(false);
	}
	
	public void ShowReload() {
		StartCoroutine (ShowReloadUI ());
	}

	/// <summary>
	/// Stops any pending fade-out, freezes the markers and shows the reload panel with an empty
	/// fill. It then starts the gauge and disables the target button. After 0.15 s it hides the
	/// markers and the target.
	/// </summary>
	IEnumerator ShowReloadUI() {

		if (m_reloadDoneCo != null) {
			StopCoroutine(m_reloadDoneCo);
			m_reloadDoneCo = null;
		}
		StopMarker();

		m_Reroad.gameObject.SetActive(true);
		m_Reroad.GetComponent<TweenAlpha>().ResetToBeginning ();
		m_Reroad.GetComponent<TweenAlpha>().PlayForward ();
		m_Reroad.GetComponent<TweenAlpha>().enabled = true;
		m_Reroad.transform.FindChild("SpriteFill").GetComponent<UISprite>().fillAmount = 0.0f;
		
	        
		m_accTime = 0.0f;
		m_bReLoad = true;
		StartCoroutine(ReloadEffectGuage());

		PlayUI.GetInstance().HideHand ();

		m_targetBtn.enabled = false;

		yield return new WaitForSeconds(SAFETY_RELOAD_TIME-0.05f);

		EnableMarker(false);
		m_SpriteTarget.gameObject.SetActive(false);

		yield return null;
	}

	
	void LateUpdate () {
		
	}


	/// <summary>
	/// Advances each frame, setting the fill to the elapsed share and the label to the remaining
	/// time. The cock sound plays once at 20% of the reload time; for example, a 1.5 s reload plays
	/// it at 0.3 s.
	/// </summary>
	IEnumerator ReloadEffectGuage() {
		m_accTime = 0.0f;
		m_Reroad.gameObject.SetActive(true);
		bool bCockSound = false;
		
		while(true) {
			m_accTime += Time.deltaTime;

			if( m_accTime >= (m_reloadTime*0.20f) && !bCockSound) {
				bCockSound = true;
				Singleton<PlayerData>.Instance.selectGun.PlaySound_Cock ();
			}

			// The comparison is strict, so completion lands on the first frame after the reload
			// time has passed. It fills the gauge, re-arms targeting and starts the fade-out.
			if(m_accTime > m_reloadTime) {
				m_Reroad.transform.FindChild("LabelTime").GetComponent<UILabel>().text = "0.000";
				m_Reroad.transform.FindChild("SpriteFill").GetComponent<UISprite>().fillAmount = 1;

				RunTargeting();

				m_reloadDoneCo = StartCoroutine(ReloadEffectDone());
				yield break;
			}
			
			m_Reroad.transform.FindChild("SpriteFill").GetComponent<UISprite>().fillAmount = m_accTime / m_reloadTime;
			m_Reroad.transform.FindChild("LabelTime").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetTimeformat(m_reloadTime - m_accTime) ;
			yield return null;
		}
		
	}

	/// <summary>
	/// Flashes the fill for one tween duration, fades the panel back out, hides it and shows the
	/// gun front that the miss hid.
	/// </summary>
	IEnumerator ReloadEffectDone() {
		TweenAlpha talpha = m_Reroad.transform.FindChild("SpriteFill").GetComponent<TweenAlpha>();
		talpha.enabled = true;
		talpha.PlayForward();
		
		yield return new WaitForSeconds(talpha.duration);
		talpha.ResetToBeginning();
		talpha.enabled = false;
		
		m_Reroad.GetComponent<TweenAlpha>().PlayReverse();
		yield return new WaitForSeconds(m_Reroad.GetComponent<TweenAlpha>().duration);	
		m_Reroad.GetComponent<TweenAlpha>().ResetToBeginning();
		m_Reroad.GetComponent<TweenAlpha>().enabled = false;
		m_Reroad.gameObject.SetActive(false);	
		m_gunFront.SetActive(true);		
	}
	
	public void DisableObj() {
		this.gameObject.SetActive(false);
	}

	public void EnableTouch(bool enable) {
		m_targetBtn.enabled = enable;
	}

	/// <summary>
	/// Jitters the target sprite for 0.05 s around the world origin, not around its start position,
	/// keeping only z. The damper is 1 until 75% of the duration, then falls linearly; at 87.5% it
	/// is 4*0.875-3 = 0.5, giving half amplitude. The original position is restored at the end.
	/// </summary>
	IEnumerator Shake()
	{
		float elapsed = 0.0f;

		float duration = 0.05f;
		float magnitude = 0.02f;

		Vector3 originalCamPos = m_SpriteTarget.transform.position;

		while (elapsed < duration)
		{

			elapsed += Time.deltaTime;          

			float percentComplete = elapsed / duration;         
			float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);

			// map value to [-1, 1]
			float x = Random.value * 2.0f - 1.0f;
			float y = Random.value * 2.0f - 1.0f;
			x *= magnitude * damper;
			y *= magnitude * damper;

			m_SpriteTarget.transform.position = new Vector3(x, y, originalCamPos.z);

			yield return null;
		}

		m_SpriteTarget.transform.position = originalCamPos;
	}
}
