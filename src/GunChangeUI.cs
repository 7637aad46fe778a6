using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

// Token: 0x0200076E RID: 1902
public class GunChangeUI : UiBase
{
	// Token: 0x06002C02 RID: 11266 RVA: 0x00198B17 File Offset: 0x00196D17
	private void OnEnable()
	{
		base.OnEnable();
		// The list is built only once; later openings only refresh the ownership and equip state
		// of the rows.
		if (!this.isInit)
		{
			this.SetList();
			this.SetFirst();
			this.isInit = true;
		}
		foreach (KeyValuePair<int, GunChange_Item> keyValuePair in this.gunList)
		{
			keyValuePair.Value.ReFreshData();
		}
		base.StartCoroutine(this.ResetPostionScrollView());
		if (this.curGun != null)
		{
			this.OnSelectGun(this.curGun);
		}
		// The static reference is updated on each enable so outside code reaches the live screen.
		GunChangeUI.g_GunChangeUI = this;
	}

	// Token: 0x06002C03 RID: 11267 RVA: 0x0002A281 File Offset: 0x00028481
	private IEnumerator ResetPostionScrollView()
	{
		yield return new WaitForEndOfFrame();
		this.GunScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.GunScrollView.ResetPosition();
		this.NoticeScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.NoticeScrollView.ResetPosition();
		yield break;
	}

	// Token: 0x06002C04 RID: 11268 RVA: 0x0002A295 File Offset: 0x00028495
	private void SetFirst()
	{
		// This needs curGun set by SetList, meaning the selected gun must be in m_gunList, or a
		// null reference is thrown.
		this.gunList[this.curGun.m_gunID].OnSelectGun();
	}

	// Token: 0x06002C05 RID: 11269 RVA: 0x001A95BC File Offset: 0x001A77BC
	private void SetList()
	{
		List<int> list = new List<int>();
		using (Dictionary<int, GunTable.GunData>.Enumerator enumerator = Singleton<GunTable>.Instance.m_gunList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, GunTable.GunData> keyValuePair = enumerator.Current;
				list.Add(keyValuePair.Value.m_gunID);
			}
		}
		Singleton<Util>.Instance.SortList(list);
		for (int i = 0; i < list.Count; i++)
		{
			GunTable.GunData gun = Singleton<GunTable>.Instance.GetGun(list[i]);
			if (gun != null)
			{
				int gunNo = Singleton<GunTable>.Instance.GetGunNo(gun.m_gunID);
				GameObject gameObject = NGUITools.AddChild(this.gunGrid.gameObject, this.gunPrefab);
				// The row name is gunNo*100 plus its position starting at 1; for example gunNo 3
				// at position 5 gives "305". This groups rows by gun number in the grid.
				gameObject.name = (gunNo * 100 + (i + 1)).ToString();
				gameObject.GetComponent<GunChange_Item>().Init(gun, base.gameObject);
				this.gunList.Add(gun.m_gunID, gameObject.GetComponent<GunChange_Item>());
				// This is a reference comparison, so curGun is set only when selectGun is the same
				// object taken from the table.
				if (Singleton<PlayerData>.Instance.selectGun == gun)
				{
					this.curGun = gun;
				}
			}
			else
			{
				Debug.LogErrorFormat("GunChangeUI.SetList id Not found. id = {0}", new object[]
				{
					list[i]
				});
			}
		}
		this.gunGrid.repositionNow = true;
	}

	// Token: 0x06002C06 RID: 11270 RVA: 0x0002A2B2 File Offset: 0x000284B2
	public void OnSelectGun(GunTable.GunData _curGun)
	{
		// The old row is unselected before curGun is replaced, and the new row is then selected.
		this.SetSelect(false);
		this.curGun = _curGun;
		this.SetSelect(true);
		this.ButtonState();
		base.StartCoroutine(this.SetInpo());
	}

	// Token: 0x06002C07 RID: 11271 RVA: 0x0002A2DE File Offset: 0x000284DE
	public void OnBuyGun()
	{
		MainUI.GetInstance().GoBuyGun(this.curGun.m_gunID);
	}

	// Token: 0x06002C08 RID: 11272 RVA: 0x001A970C File Offset: 0x001A790C
	private void ButtonState()
	{
		if (Singleton<GunTable>.Instance.HaveGun(this.curGun.m_gunID))
		{
			this.changeBtn.isEnabled = true;
			this.changeLabel.color = Color.white;
		}
		else
		{
			this.changeBtn.isEnabled = false;
			this.changeLabel.color = Color.gray;
		}
	}

	// Token: 0x06002C09 RID: 11273 RVA: 0x001A977C File Offset: 0x001A797C
	private void SetSelect(bool enable)
	{
		if (this.curGun != null)
		{
			this.gunList[this.curGun.m_gunID].Select(enable);
			// The static holds the last row touched, including an unselect call.
			GunChangeUI.GunChangeSelectItem = this.gunList[this.curGun.m_gunID];
		}
	}

	// Token: 0x06002C0A RID: 11274 RVA: 0x001A97D0 File Offset: 0x001A79D0
	public void OnDetail()
	{
		GameObject gameObject = PrefabCacheMng.Instantiate("Prefab/UI/GunChangeDetail", "GunChangeDetail");
		Vector3 localScale = gameObject.transform.localScale;
		// The prefab's local scale is saved and restored, since reparenting changes it.
		gameObject.transform.parent = base.transform.parent;
		gameObject.transform.localScale = localScale;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.GetComponent<GunChangeDetail>().ShowDetail(this.curGun.m_gunID, Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(Singleton<ShopTable>.Instance.GetGunBuyGrade(this.curGun.m_gunID)));
	}

	// Token: 0x06002C0B RID: 11275 RVA: 0x0002A2F5 File Offset: 0x000284F5
	private IEnumerator SetInpo()
	{
		this.gunName.text = this.curGun.m_name;
		this.SetDesc();
		yield return new WaitForEndOfFrame();
		this.gunSprite.sprite2D = (Resources.Load(this.curGun.GetGunImagePath(), typeof(Sprite)) as Sprite);
		this.gunSprite.MakePixelPerfect();
		// Icons are enlarged to 1.6 times their pixel-perfect size; for example 100 by 50 becomes
		// 160 by 80.
		this.gunSprite.width = (int)((float)this.gunSprite.width * 1.6f);
		this.gunSprite.height = (int)((float)this.gunSprite.height * 1.6f);
		if (Singleton<GunTable>.Instance.HaveGun(this.curGun.m_gunID))
		{
			this.shopBtn.gameObject.SetActive(false);
		}
		else
		{
			this.shopBtn.gameObject.SetActive(true);
		}
		// The text height changes with each gun, so the description scroll view is reset.
		this.NoticeScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.NoticeScrollView.ResetPosition();
		yield break;
	}

	// Token: 0x06002C0C RID: 11276 RVA: 0x001A98AC File Offset: 0x001A7AAC
	private void SetDesc()
	{
		this.gunDesc.text = this.curGun.GetGunInpo(false);
	}

	// Token: 0x06002C0D RID: 11277 RVA: 0x001A98D0 File Offset: 0x001A7AD0
	public void OnChangeBtn()
	{
		if (Singleton<GunTable>.Instance.HaveGun(this.curGun.m_gunID))
		{
			// No equip request is sent when the gun is already equipped.
			if (this.curGun.m_gunID != Singleton<PlayerData>.Instance.selectGun.m_gunID)
			{
				UserRequestController.GetInstance().Equip(UserRequestController.REQ_TYPE.Gun, this.curGun.m_gunID);
			}
		}
		else
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1026, new object[0]));
		}
	}

	// Token: 0x06002C0E RID: 11278 RVA: 0x0002A304 File Offset: 0x00028504
	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	// Token: 0x06002C0F RID: 11279 RVA: 0x0002A315 File Offset: 0x00028515
	private void LateUpdate()
	{
		// Equip markers refresh once after an equip change, and the flag is then cleared.
		if (Singleton<UpdateFlag>.Instance.gunSelectUpdate)
		{
			this.EquipRefresh();
			Singleton<UpdateFlag>.Instance.GunSelectUpdate(false);
		}
	}

	// Token: 0x06002C10 RID: 11280 RVA: 0x001A9924 File Offset: 0x001A7B24
	private void EquipRefresh()
	{
		foreach (KeyValuePair<int, GunChange_Item> keyValuePair in this.gunList)
		{
			keyValuePair.Value.SetEquip();
		}
	}

	// Token: 0x06002C11 RID: 11281 RVA: 0x001A9984 File Offset: 0x001A7B84
	public void GunLevelRefresh()
	{
		this.SetDesc();
		foreach (KeyValuePair<int, GunChange_Item> keyValuePair in this.gunList)
		{
			keyValuePair.Value.ReFreshData();
		}
	}

	// Token: 0x04003837 RID: 14391
	private const int FirstItem = 0;

	// Token: 0x04003838 RID: 14392
	private const float SpriteSize = 1.6f;

	// Token: 0x04003839 RID: 14393
	public static GunChange_Item GunChangeSelectItem;

	// Token: 0x0400383A RID: 14394
	public static GunChangeUI g_GunChangeUI;

	// Token: 0x0400383B RID: 14395
	public UIScrollView GunScrollView;

	// Token: 0x0400383C RID: 14396
	public UIScrollView NoticeScrollView;

	// Token: 0x0400383D RID: 14397
	public GameObject gunPrefab;

	// Token: 0x0400383E RID: 14398
	public UI2DSprite gunSprite;

	// Token: 0x0400383F RID: 14399
	public UIGrid gunGrid;

	// Token: 0x04003840 RID: 14400
	public UILabel gunName;

	// Token: 0x04003841 RID: 14401
	public UILabel gunDesc;

	// Token: 0x04003842 RID: 14402
	public UILabel changeLabel;

	// Token: 0x04003843 RID: 14403
	public UIButton changeBtn;

	// Token: 0x04003844 RID: 14404
	public UIButton shopBtn;

	// Token: 0x04003845 RID: 14405
	private GunTable.GunData curGun;

	// Token: 0x04003846 RID: 14406
	private bool isInit;

	// Token: 0x04003847 RID: 14407
	private Dictionary<int, GunChange_Item> gunList = new Dictionary<int, GunChange_Item>();
}
