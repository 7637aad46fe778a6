/*
 * Holds the player's selected gun, parts, character, battle HP and gun damage, plus mini-game
 * state. SetGunData and SetCharData look up the tables by ID and derive damage and HP. SyncData
 * recomputes both from the current selections, so it needs both setters called first. AddDamage
 * lowers HP during play and reports whether the player survives.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerData : Singleton<PlayerData> {
    //選択してるガン
    public GunTable.GunData selectGun { get; private set; }
    public PartsTable.GunData selectGunParts { get; private set; }
	//選択してるキャラ
    public CharacterTable.CharcterData SelectChar { get; private set; }

    //自分キャラのHP
    public int m_hp { get; private set; }
    public int m_base_hp { get; private set; }
    //ガンのダメージ
    public int m_gun_damage { get; private set; }
    /// <summary>
    /// Shows the damage text, then clamps HP at zero and returns false when the player is down: 5
    /// HP taking 8 ends at 0.
    /// </summary>
    public bool AddDamage(int damage)
    {
        m_hp -= damage;

        //ダメージエフェクトを表示
        PlayMng.GetInstance().ShowPlayerDamageText(damage);

        if (m_hp <= 0)
        {
            m_hp = 0;

            return false;
        }
        return true;
    }

    
    public void SetGunData(int gunID)
    {        
        selectGun = Singleton<GunTable>.Instance.GetGun(gunID);
        selectGunParts = Singleton<PartsTable>.Instance.GetGun(gunID);
        m_gun_damage = selectGun.GetTotalMyDamage();
    }

    /// <summary>
    /// HP is base HP plus level-up HP times the character level: base 100, level-up 5 and level 3
    /// give 115. Current HP is refilled to that value.
    /// </summary>
    public void SetCharData(int charID)
    {        
        SelectChar = Singleton<CharacterTable>.Instance.GetChar(charID);

        int Base_hp = Singleton<CharacterTable>.Instance.GetChar(SelectChar.m_charID).m_base_hp;
        int levelup_hp = Singleton<CharacterTable>.Instance.GetChar(SelectChar.m_charID).m_levelup_hp;
        m_base_hp = m_hp = Base_hp + (levelup_hp * Singleton<CharacterTable>.Instance.GetCharLevel(SelectChar.m_charID));
    }

    //情報の更新(スペック)
    public void SyncData()
    {
        // Also refills current HP to the recomputed maximum.
        m_gun_damage = selectGun.GetTotalMyDamage();
        int Base_hp = Singleton<CharacterTable>.Instance.GetChar(SelectChar.m_charID).m_base_hp;
        int levelup_hp = Singleton<CharacterTable>.Instance.GetChar(SelectChar.m_charID).m_levelup_hp;
        m_base_hp = m_hp = Base_hp + (levelup_hp * Singleton<CharacterTable>.Instance.GetCharLevel(SelectChar.m_charID));
    }

    //チュートリアル用
    public void SetTutorialPlayer()
    {
        SetGunData(Singleton<ConstData>.Instance.Tutorial_Gun);
        SetCharData(Singleton<ConstData>.Instance.Tutorial_CharID);
    }

    #region ミニゲーム
    const float delayTime = 0.05f;
    float beforeTime = 0;

    const int miniClickAniHideCount = 20;

	public List<int> m_miniGameTimeList = new List<int>();									// ミニゲームのタイミング
    public int miniGameShootCount { get; private set; }										// ミニゲームプレイヤーの操作回数
    public void AddMiniGameShootCount()
    {
		// Clicks within 0.05 seconds of the last counted click are dropped: clicks at 1.00 and
		// 1.03 count once.
		if (TimeMng.m_playTime - beforeTime > delayTime)
		{
			beforeTime = TimeMng.m_playTime;
			miniGameShootCount++;

			EnemyCharControl.GetInstance().HideParts();

			// 最後の表示用の回数に達したらアニメを非表示
			if( miniGameShootCount == miniClickAniHideCount ) {
				TargetMng.GetInstance().EnableMiniGameAni( false );
			}
		}
    }

	public void SetMiniGame(List<int> hitList)
	{
		// The list is stored by reference, not copied. The count and debounce time reset, so the
		// first click after 0.05 seconds of play counts.
		m_miniGameTimeList = hitList;
		miniGameShootCount = 0;
		beforeTime = 0;

		SetGunData(Singleton<GunTable>.Instance.GetMiniGameGunID());
	}

	public int miniGameGold { get; private set; }
	public void MiniGameGold(int gold)
	{
		miniGameGold = gold;
	}

	public int miniGameOrder { get; private set; }
	public void MiniGameOrder(int order)
	{
		miniGameOrder = order;
	}

    #endregion
}
