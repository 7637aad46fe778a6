/*
 * One row of the gun selection list. Init stores the gun and parent, loads the picture, grade icon
 * and background, and sets the owned, selected and equipped states. A click tells the parent
 * GunChangeUI to select this gun; the parent removes the previous row's highlight and highlights
 * this row through Select. The buy notice is hidden on Awake and on every selection, and the shop
 * and level-up buttons follow ownership and selection.
 */
using UnityEngine;

public class GunChange_Item : MonoBehaviour
{
	private void Awake()
	{
		this.buyNotice.gameObject.SetActive(false);
	}

	public void ReFreshData()
	{
		this.SetHave();
		this.SetEquip();
	}

	public void OnGunLevelUp()
	{
		GameMng.GetInstance().ShowGunLevelUpUI(this.gunData.m_gunID);
	}

	public void Init(GunTable.GunData _gunData, GameObject _parent)
	{
		this.parent = _parent;
		this.gunData = _gunData;
		this.SetResource();
		this.SetHave();
		this.Select(false);
		this.SetEquip();
	}

	public void SetEquip()
	{
		if (this.gunData.m_gunID == Singleton<PlayerData>.Instance.selectGun.m_gunID)
		{
			this.equip.SetActive(true);
		}
		else
		{
			this.equip.SetActive(false);
		}
	}

	private void SetResource()
	{
		this.gunSprite.sprite2D = (Resources.Load(this.gunData.GetGunImagePath(), typeof(Sprite)) as Sprite);
		this.gunSprite.MakePixelPerfect();
		// The sprite is shrunk to 0.82 of its pixel-perfect size.
		this.gunSprite.transform.localScale *= 0.82f;
		this.gunName.text = this.gunData.m_name;
		string gradeSpriteNameIndex = Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(Singleton<ShopTable>.Instance.GetGunBuyGrade(this.gunData.m_gunID));
		this.buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteNameIndex), gradeSpriteNameIndex);
		// Guns with m_skinNum 0 use one background sprite; all other values use the second.
		if (this.gunData.m_skinNum == 0)
		{
			this.bgSprite.spriteName = "Gunslinger_UI_shop_0007";
		}
		else
		{
			this.bgSprite.spriteName = "Gunslinger_UI_shop_0032";
		}
		this.shopButton.SetActive(false);
	}

	private void SetHave()
	{
		int gunLevel = Singleton<GunTable>.Instance.GetGunLevel(this.gunData.m_gunID);
		if (this.gunData != null)
		{
			// Damage is computed by GunTable.GetTotalGunDamageRound from the base damage, the
			// per-level increase and the current level.
			this.gunLabelDamage.text = string.Format("DAMAGE : {0}", GunTable.GetTotalGunDamageRound(this.gunData.m_baseDamage, this.gunData.m_levelup_damage, gunLevel));
		}
		this.gunLabelLevel.text = string.Format("LV {0}", gunLevel);
		this.gunLabelLevel.gameObject.SetActive(true);
		// The lock sprite is shown only on guns the player does not own.
		if (Singleton<GunTable>.Instance.HaveGun(this.gunData.m_gunID))
		{
			this.lockSprite.gameObject.SetActive(false);
		}
		else
		{
			this.lockSprite.gameObject.SetActive(true);
		}
	}

	public void OnBuyGun()
	{
		MainUI.GetInstance().GoBuyGun(this.gunData.m_gunID);
	}

	public void Select(bool enable)
	{
		this.select.SetActive(enable);
		this.buyNotice.gameObject.SetActive(false);
		this.gunLevelUpButton.SetActive(enable);
		this.shopButton.SetActive(false);
		// The shop button appears only on a selected gun that the player does not own.
		if (enable && !Singleton<GunTable>.Instance.HaveGun(this.gunData.m_gunID))
		{
			this.shopButton.SetActive(true);
		}
	}

	public void OnSelectGun()
	{
		this.buyNotice.gameObject.SetActive(false);
		// The parent's selection calls Select(true) on this row, which turns the level-up button
		// on. The lines below then set both buttons by ownership, so an unowned gun ends up
		// showing only the shop button.
		this.parent.GetComponent<GunChangeUI>().OnSelectGun(this.gunData);
		if (Singleton<GunTable>.Instance.HaveGun(this.gunData.m_gunID))
		{
			this.shopButton.SetActive(false);
			this.gunLevelUpButton.SetActive(true);
		}
		else
		{
			this.shopButton.SetActive(true);
			this.gunLevelUpButton.SetActive(false);
		}
	}

	public GameObject select;

	public UI2DSprite gunSprite;

	public UISprite bgSprite;

	public UILabel gunName;

	public UILabel gunLabelLevel;

	public UILabel gunLabelDamage;

	public UILabel buyNotice;

	public GameObject lockSprite;

	public GameObject equip;

	public UI2DSprite buyGrade;

	public GameObject shopButton;

	public GameObject gunLevelUpButton;

	private GunTable.GunData gunData;

	private GameObject parent;
}
