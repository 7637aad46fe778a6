using UnityEngine;
using System.Collections;

/// <summary>
/// 대전 화면의 상대 캐릭터 그림. 조립(asm) → 조준(aim) → 쓰러짐(fall) 그림을 바꾸고, 들고 있는 부품(m_Parts)을 보이거나 숨긴다.
/// 상대는 PVP/GHOST/FOLLOW 이면 PvpData, 그 밖에는 AiTable 의 캐릭터. 빈 캐릭터(EmptyCharID)면 그리지 않는다.
/// </summary>
public class EnemyCharControl : MonoBehaviour
{
	public SpriteRenderer m_Char;
	public GameObject m_Parts;

	static EnemyCharControl instance;

	public static EnemyCharControl GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(EnemyCharControl)) as EnemyCharControl;
			if (!instance)
				Debug.LogError("There needs to be one active EnemyCharControl script on a GameObject in your scene.");
		}
		return instance;
	}

	CharacterTable.CharcterData GetChar()
	{
		if (PlayUI.m_playType == PlayUI.PLAY_TYPE.PVP || PlayUI.m_playType == PlayUI.PLAY_TYPE.GHOST || PlayUI.m_playType == PlayUI.PLAY_TYPE.FOLLOW)
			return Singleton<PvpData>.Instance.m_charData;

		return Singleton<AiTable>.Instance.m_AiCharData;
	}

	void SetImage(string path)
	{
		CharacterTable.CharcterData charData = GetChar();
		bool show = (charData != null && charData.m_charID != Singleton<ConstData>.Instance.EmptyCharID);
		m_Char.gameObject.SetActive(show);
		if (show)
			m_Char.sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
	}

	public void ShowAssemble()
	{
		StopAllCoroutines();
		m_Parts.SetActive(true);
		if (GetChar() != null)
			SetImage(GetChar().GetAsmImagePath());
	}

	public void ShowAim()
	{
		StopAllCoroutines();
		m_Parts.SetActive(false);
		if (GetChar() != null)
			SetImage(GetChar().GetAimImagePath());
	}

	/// <summary>상대가 조준에 실패: 총을 내렸다가 aimTime 뒤에 다시 조준한다.</summary>
	public void FailAim(float aimTime)
	{
		StopAllCoroutines();
		if (GetChar() != null)
		{
			SetImage(GetChar().GetMainImagePath());
			StartCoroutine(ReAim(aimTime));
		}
	}

	IEnumerator ReAim(float aimTime)
	{
		yield return new WaitForSeconds(aimTime);
		if (!EnemyMng.GetInstance().IsDeath())
			ShowAim();
	}

	/// <summary>명중할 때마다 불린다. 체력이 남아 있으면 그대로 둔다.</summary>
	public void ShowDead()
	{
		if (Singleton<EnemyData>.Instance.m_hp > 0)
			return;

		StopAllCoroutines();
		m_Parts.SetActive(false);
		if (GetChar() != null)
			SetImage(GetChar().GetFallImagePath());
	}

	public void HideParts()
	{
		m_Parts.SetActive(false);
	}
}
