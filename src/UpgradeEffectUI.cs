/*
 * Shows an upgrade result popup. Init writes the new level into the title and, depending on bGun,
 * shows either an enlarged weapon sprite with its stat rate and total damage (and plays its fire
 * sound) or a character icon with its stat rate and total HP. Enabling the object replays every
 * child tween from its start, and OnClose hides it.
 */
using UnityEngine;

public class UpgradeEffectUI : UiBase
{
	public UISprite m_charImage;
	public UI2DSprite m_gunImage;
	public UILabel m_title;
	public UILabel m_desc;

	/// <summary>
	/// nGunId is read as a character id when bGun is false.
	/// </summary>
	public void Init( int nGunId, int nLevel, bool bGun )
	{
		m_title.text = Singleton<StringMng>.Instance.Sum( "[ff0000]Lv ", nLevel, "[-]\n", "UPGRADE!" );
		if( bGun )
		{
			m_gunImage.sprite2D = Resources.Load( Singleton<GunTable>.Instance.GetGun( nGunId ).GetGunImagePath(), typeof( Sprite ) ) as Sprite;
			// Resetting to native size first keeps the 1.4 scale from compounding over repeated
			// Init calls, e.g. 100x50 becomes 140x70, truncated by the int casts.
			m_gunImage.MakePixelPerfect();
			m_gunImage.width = (int)( m_gunImage.width * 1.4f );
			m_gunImage.height = (int)( m_gunImage.height * 1.4f );
			m_gunImage.gameObject.SetActive( true );
			m_charImage.gameObject.SetActive( false );

			float fStat = Singleton<GunUpgradeTable>.Instance.GetStatRate( nLevel, Singleton<GunTable>.Instance.GetGunType( nGunId ) );
			int nLeft = GunTable.GetTotalGunDamageRound( Singleton<GunTable>.Instance.GetGun( nGunId ).m_baseDamage, Singleton<GunTable>.Instance.GetGun( nGunId ).m_levelup_damage, nLevel );
			// "f2" prints two decimals, e.g. 12.5 shows as "12.50".
			m_desc.text = string.Format( "ALL STAT +{0}%\nDAMAGE {1}", fStat.ToString( "f2" ), nLeft );

			Singleton<GunTable>.Instance.GetGun( nGunId ).PlaySound_Fire();
		}
		else
		{	
			m_charImage.spriteName = Singleton<CharacterTable>.Instance.GetChar( nGunId ).m_iconName;
			m_charImage.gameObject.SetActive( true );
			m_gunImage.gameObject.SetActive( false );

			float fStat = Singleton<CharacterUpgradeTable>.Instance.GetStatRate( nLevel, 1 );
			int nLeft = (int)Singleton<CharacterTable>.Instance.GetChar( nGunId ).GetTotalHP( nLevel );
			m_desc.text = string.Format( "STAT +{0}%\nHP {1}", fStat.ToString( "f2" ), nLeft );
		}
	}

	public override void OnEnable()
	{
		base.OnEnable();

		UITweener[] tweener = GetComponentsInChildren<UITweener>();
		for( int i = 0; i < tweener.Length; ++i )
		{
			tweener[i].enabled = true;
			// Resetting before PlayForward makes a reopened popup animate from the start instead
			// of staying at the finished pose.
			tweener[i].ResetToBeginning();
			tweener[i].PlayForward();
		}
	}

	public void OnClose()
	{
		gameObject.SetActive( false );
	}
}
