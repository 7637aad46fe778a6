using UnityEngine;
using System.Collections;

/// <summary>
/// The opponent's character picture in battle. Switches the assembly (asm) -> aim (aim) -> fall (fall) pictures and shows or hides the part it holds (m_Parts).
/// The opponent is PvpData for PVP/GHOST/FOLLOW, otherwise AiTable's character. The empty character (EmptyCharID) is not drawn.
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

	/// <summary>The opponent failed to aim: lowers the gun and aims again after aimTime.</summary>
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

	/// <summary>Called on every hit. Left as is while health remains.</summary>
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
