/*
 * Gun selection screen. On the first enable it builds one GunChange_Item per GunTable gun in
 * sorted ID order and selects the gun the player has equipped. Each selection updates curGun,
 * moves the highlight and the static GunChangeSelectItem, sets the change button by ownership, and
 * loads the name, description and enlarged image. LateUpdate responds to
 * UpdateFlag.gunSelectUpdate by refreshing every row's equip marker. OnChangeBtn sends an equip
 * request only for an owned gun that is not already equipped.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GunChangeUI : UiBase
{
	private void OnEnable()
	{
		base.OnEnable();
		// The list is built only once; later enables just refresh the rows and reselect curGun.
		if (!this.isInit)
		{
			this.SetList();
			// SetFirst needs curGun, which SetList sets only when PlayerData.selectGun is one of
			// the listed guns.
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
			// Reselecting reruns SetInpo, so the info panel picks up anything that changed while
			// the screen was hidden.
			this.OnSelectGun(this.curGun);
		}
		GunChangeUI.g_GunChangeUI = this;
	}

	private IEnumerator ResetPostionScrollView()
	{
		yield return new WaitForEndOfFrame();
		this.GunScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.GunScrollView.ResetPosition();
		this.NoticeScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.NoticeScrollView.ResetPosition();
		yield break;
	}

	private void SetFirst()
	{
		this.gunList[this.curGun.m_gunID].OnSelectGun();
	}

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
				GameObject row = NGUITools.AddChild(this.gunGrid.gameObject, this.gunPrefab);
				// The name combines gunNo with the sorted position: gunNo 3 at index 4 gives
				// "305".
				row.name = (gunNo * 100 + (i + 1)).ToString();
				row.GetComponent<GunChange_Item>().Init(gun, base.gameObject);
				this.gunList.Add(gun.m_gunID, row.GetComponent<GunChange_Item>());
				// This is a reference comparison, so curGun is set only when selectGun is the same
				// GunData object that the table returns.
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

	public void OnSelectGun(GunTable.GunData _curGun)
	{
		// Removes the highlight from the old gun before curGun changes; while curGun is still
		// null, SetSelect does nothing.
		this.SetSelect(false);
		this.curGun = _curGun;
		this.SetSelect(true);
		this.ButtonState();
		base.StartCoroutine(this.SetInpo());
	}

	public void OnBuyGun()
	{
		MainUI.GetInstance().GoBuyGun(this.curGun.m_gunID);
	}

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

	private void SetSelect(bool enable)
	{
		if (this.curGun != null)
		{
			this.gunList[this.curGun.m_gunID].Select(enable);
			// This is assigned on both calls, so after a selection it points to the newly selected
			// item.
			GunChangeUI.GunChangeSelectItem = this.gunList[this.curGun.m_gunID];
		}
	}

	public void OnDetail()
	{
		GameObject detail = PrefabCacheMng.Instantiate("Prefab/UI/GunChangeDetail", "GunChangeDetail");
		Vector3 localScale = detail.transform.localScale;
		detail.transform.parent = base.transform.parent;
		detail.transform.localScale = localScale;
		detail.transform.localPosition = Vector3.zero;
		detail.GetComponent<GunChangeDetail>().ShowDetail(this.curGun.m_gunID, Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(Singleton<ShopTable>.Instance.GetGunBuyGrade(this.curGun.m_gunID)));
	}

	private IEnumerator SetInpo()
	{
		this.gunName.text = this.curGun.m_name;
		this.SetDesc();
		// The image loads after frame end; after MakePixelPerfect it is scaled by 1.6, so 100 by
		// 40 becomes 160 by 64.
		yield return new WaitForEndOfFrame();
		this.gunSprite.sprite2D = (Resources.Load(this.curGun.GetGunImagePath(), typeof(Sprite)) as Sprite);
		this.gunSprite.MakePixelPerfect();
		this.gunSprite.width = (int)((float)this.gunSprite.width * 1.6f);
		this.gunSprite.height = (int)((float)this.gunSprite.height * 1.6f);
		// The shop button is shown only for guns the player does not own.
		if (Singleton<GunTable>.Instance.HaveGun(this.curGun.m_gunID))
		{
			this.shopBtn.gameObject.SetActive(false);
		}
		else
		{
			this.shopBtn.gameObject.SetActive(true);
		}
		this.NoticeScrollView.gameObject.GetComponent<UIPanel>().Update();
		this.NoticeScrollView.ResetPosition();
		yield break;
	}

	private void SetDesc()
	{
		this.gunDesc.text = this.curGun.GetGunInpo(false);
	}

	public void OnChangeBtn()
	{
		if (Singleton<GunTable>.Instance.HaveGun(this.curGun.m_gunID))
		{
			// Pressing change on the gun that is already equipped sends no request.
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

	public void OnClose()
	{
		MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
	}

	private void LateUpdate()
	{
		if (Singleton<UpdateFlag>.Instance.gunSelectUpdate)
		{
			this.EquipRefresh();
			// Clearing the flag after the refresh means each raised flag causes exactly one
			// refresh.
			Singleton<UpdateFlag>.Instance.GunSelectUpdate(false);
		}
	}

	private void EquipRefresh()
	{
		foreach (KeyValuePair<int, GunChange_Item> keyValuePair in this.gunList)
		{
			keyValuePair.Value.SetEquip();
		}
	}

	/// <summary>
	/// Refreshes the description and each row's level, damage, lock and equip state without
	/// changing the selection.
	/// </summary>
	public void GunLevelRefresh()
	{
		this.SetDesc();
		foreach (KeyValuePair<int, GunChange_Item> keyValuePair in this.gunList)
		{
			keyValuePair.Value.ReFreshData();
		}
	}

	private const int FirstItem = 0;

	private const float SpriteSize = 1.6f;

	public static GunChange_Item GunChangeSelectItem;

	public static GunChangeUI g_GunChangeUI;

	public UIScrollView GunScrollView;

	public UIScrollView NoticeScrollView;

	public GameObject gunPrefab;

	public UI2DSprite gunSprite;

	public UIGrid gunGrid;

	public UILabel gunName;

	public UILabel gunDesc;

	public UILabel changeLabel;

	public UIButton changeBtn;

	public UIButton shopBtn;

	private GunTable.GunData curGun;

	private bool isInit;

	private Dictionary<int, GunChange_Item> gunList = new Dictionary<int, GunChange_Item>();
}
