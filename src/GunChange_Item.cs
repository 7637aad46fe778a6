using UnityEngine;

// Token: 0x0200076F RID: 1903
public class GunChange_Item : MonoBehaviour
{
	// Token: 0x06002C13 RID: 11283 RVA: 0x0000EB1C File Offset: 0x0000CD1C
	private void Awake()
	{
		// The buy notice starts hidden, and nothing shown here turns it on.
		this.buyNotice.gameObject.SetActive(false);
	}

	// Token: 0x06002C14 RID: 11284 RVA: 0x0002A33E File Offset: 0x0002853E
	public void ReFreshData()
	{
		this.SetHave();
		this.SetEquip();
	}

	// Token: 0x06002C15 RID: 11285 RVA: 0x001A99DC File Offset: 0x001A7BDC
	public void OnGunLevelUp()
	{
		GameMng.GetInstance().ShowGunLevelUpUI(this.gunData.m_gunID);
	}

	// Token: 0x06002C16 RID: 11286 RVA: 0x0002A34C File Offset: 0x0002854C
	public void Init(GunTable.GunData _gunData, GameObject _parent)
	{
		this.parent = _parent;
		this.gunData = _gunData;
		this.SetResource();
		this.SetHave();
		this.Select(false);
		this.SetEquip();
	}

	// Token: 0x06002C17 RID: 11287 RVA: 0x001A99F8 File Offset: 0x001A7BF8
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

	// Token: 0x06002C18 RID: 11288 RVA: 0x001A9A44 File Offset: 0x001A7C44
	private void SetResource()
	{
		this.gunSprite.sprite2D = (Resources.Load(this.gunData.GetGunImagePath(), typeof(Sprite)) as Sprite);
		this.gunSprite.MakePixelPerfect();
		// The icon is shrunk to 0.82 of its pixel-perfect scale to fit the row.
		this.gunSprite.transform.localScale *= 0.82f;
		this.gunName.text = this.gunData.m_name;
		string gradeSpriteNameIndex = Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(Singleton<ShopTable>.Instance.GetGunBuyGrade(this.gunData.m_gunID));
		this.buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", gradeSpriteNameIndex), gradeSpriteNameIndex);
		// Guns with skin number 0 use a different background sprite from those with skins.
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

	// Token: 0x06002C19 RID: 11289 RVA: 0x001A9B34 File Offset: 0x001A7D34
	private void SetHave()
	{
		int gunLevel = Singleton<GunTable>.Instance.GetGunLevel(this.gunData.m_gunID);
		// gunData is read on the line above, so a null value has already thrown before this check.
		if (this.gunData != null)
		{
			this.gunLabelDamage.text = string.Format("DAMAGE : {0}", GunTable.GetTotalGunDamageRound(this.gunData.m_baseDamage, this.gunData.m_levelup_damage, gunLevel));
		}
		this.gunLabelLevel.text = string.Format("LV {0}", gunLevel);
		this.gunLabelLevel.gameObject.SetActive(true);
		if (Singleton<GunTable>.Instance.HaveGun(this.gunData.m_gunID))
		{
			this.lockSprite.gameObject.SetActive(false);
		}
		else
		{
			this.lockSprite.gameObject.SetActive(true);
		}
	}

	// Token: 0x06002C1A RID: 11290 RVA: 0x0002A37E File Offset: 0x0002857E
	public void OnBuyGun()
	{
		MainUI.GetInstance().GoBuyGun(this.gunData.m_gunID);
	}

	// Token: 0x06002C1B RID: 11291 RVA: 0x001A9BFC File Offset: 0x001A7DFC
	public void Select(bool enable)
	{
		this.select.SetActive(enable);
		this.buyNotice.gameObject.SetActive(false);
		this.gunLevelUpButton.SetActive(enable);
		this.shopButton.SetActive(false);
		// The shop button appears only on the selected row when the gun is not owned.
		if (enable && !Singleton<GunTable>.Instance.HaveGun(this.gunData.m_gunID))
		{
			this.shopButton.SetActive(true);
		}
	}

	// Token: 0x06002C1C RID: 11292 RVA: 0x001A9C74 File Offset: 0x001A7E74
	public void OnSelectGun()
	{
		this.buyNotice.gameObject.SetActive(false);
		// The parent deselects the previous row and then selects this one through SetSelect.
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

	// Token: 0x04003848 RID: 14408
	public GameObject select;

	// Token: 0x04003849 RID: 14409
	public UI2DSprite gunSprite;

	// Token: 0x0400384A RID: 14410
	public UISprite bgSprite;

	// Token: 0x0400384B RID: 14411
	public UILabel gunName;

	// Token: 0x0400384C RID: 14412
	public UILabel gunLabelLevel;

	// Token: 0x0400384D RID: 14413
	public UILabel gunLabelDamage;

	// Token: 0x0400384E RID: 14414
	public UILabel buyNotice;

	// Token: 0x0400384F RID: 14415
	public GameObject lockSprite;

	// Token: 0x04003850 RID: 14416
	public GameObject equip;

	// Token: 0x04003851 RID: 14417
	public UI2DSprite buyGrade;

	// Token: 0x04003852 RID: 14418
	public GameObject shopButton;

	// Token: 0x04003853 RID: 14419
	public GameObject gunLevelUpButton;

	// Token: 0x04003854 RID: 14420
	private GunTable.GunData gunData;

	// Token: 0x04003855 RID: 14421
	private GameObject parent;
}
