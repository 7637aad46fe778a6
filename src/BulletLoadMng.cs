using UnityEngine;
using System.Collections;

/// <summary>
/// 조립이 끝난 뒤의 장전 창 (PlayMng.m_BulletLoad). 총의 장전 부품 그림(부품 1 위, 2 아래)을 보여주고,
/// 플레이어가 창을 터치(OnClick)하면 장전 소리 뒤 조준(PlayMng.Targeting)으로 넘어간다.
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

	/// <summary>장전 터치. 한 번만 받는다.</summary>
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

		// 장전 중에 죽으면 PlayMng.CancleBulletLoad 가 창을 꺼서 여기까지 오지 않는다
		gameObject.SetActive(false);
		// 장전 기록: 상대에게 BULLET_LOAD(4) 를 보내고 (EnemyBulletLoad), 고스트 만들기는 그 시간을 남긴다
		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
			Singleton<DBControllerRefer>.Instance.SendBattleAction((int)EnemyMng.ENEMY_ACTION.BULLET_LOAD, 0f, 0f);
		else if (PlayUI.m_playType == PlayUI.PLAY_TYPE.MAKE_GHOST)
			Singleton<GhostData>.Instance.SetPlayerGhostTime((int)EnemyMng.ENEMY_ACTION.BULLET_LOAD);
		PlayMng.GetInstance().Targeting();

		if (Singleton<PlayData>.Instance.m_bIsTutorial)
			TutorialMng.GetInstance().ShowDialLogue();
	}
}
