using UnityEngine;
using System.Collections;

/// <summary>
/// The load window after assembly (PlayMng.m_BulletLoad). Shows the gun's load part images (part 1 above, 2 below),
/// and when the player touches the window (OnClick), goes on to aiming (PlayMng.Targeting) after the load sound.
/// </summary>
public class BulletLoadMng : MonoBehaviour
{
	const float LOAD_TIME = 0.3f;

	public UI2DSprite m_UpParts;
	public UI2DSprite m_DownParts;

	bool m_bLoaded = false;

	public void InitPartsImage()
	{
		m_bLoaded = false;
		m_UpParts.sprite2D = LoadImage(true);
		m_DownParts.sprite2D = LoadImage(false);
	}

	Sprite LoadImage(bool isUp)
	{
		string image = Singleton<PlayerData>.Instance.selectGunParts.GetBulletLoadImage(isUp);
		return PrefabCacheMng.InstantiateSprite(
			Singleton<StringMng>.Instance.Sum("Image/Gun/", Singleton<PlayerData>.Instance.selectGun.m_gunID, "/", image), image);
	}

	/// <summary>The load touch. Taken only once.</summary>
	public void OnClick()
	{
		if (m_bLoaded)
			return;

		m_bLoaded = true;
		Singleton<PlayerData>.Instance.selectGun.PlaySound_Reload();
		StartCoroutine(Load());
	}

	IEnumerator Load()
	{
		yield return new WaitForSeconds(LOAD_TIME);

		// A death while loading makes PlayMng.CancleBulletLoad close the window, so this is not reached
		gameObject.SetActive(false);
		// Load record: sends BULLET_LOAD(4) to the opponent (EnemyBulletLoad); ghost making keeps its time
		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
			Singleton<DBControllerRefer>.Instance.SendBattleAction((int)EnemyMng.ENEMY_ACTION.BULLET_LOAD, 0f, 0f);
		else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST)
			Singleton<GhostData>.Instance.SetPlayerGhostTime((int)EnemyMng.ENEMY_ACTION.BULLET_LOAD);
		PlayMng.GetInstance().Targeting();

		if (Singleton<PlayData>.Instance.m_bIsTutorial)
			TutorialMng.GetInstance().ShowDialLogue();
	}
}
