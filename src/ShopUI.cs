/*
 * Builds and switches the shop's scrolling item list by category, one tab or toggle at a time.
 * SetList is the hub. It destroys the current items and instantiates a prefab for each matching
 * table entry under the grid. Each item is named for ordering and created inactive, and then
 * ResetPostionScrollView is started to activate and lay them out. lastShop records the category on
 * screen, so repeat selections are skipped and Tab1/Tab2 know which sibling list to switch to.
 * Update polls a global flag to refresh items in place and, on premium pages, counts down the sale
 * window held in the static premium timer fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class ShopUI : MonoBehaviour
{
	public UIToggle[]	toggleList;
	public GameObject	crystalPrefab;
	public GameObject	goldPrefab;
	public GameObject	iconPrefab;
	public GameObject	charPrefab;
	public GameObject	gunPrefab;
	public UIScrollView	ScrollView;
	public GameObject	bulletItem;
	public UIGrid		grid;
	public GameObject	gunDetail;
	public GameObject	charDetail;

	public UIGrid		grid2;
	public UIScrollView ScrollView2;

	/// <summary>
	/// Items created by SetList for the current category, emptied and destroyed by ClearList on
	/// each rebuild. The bullet page uses the fixed bulletItem instead and leaves this list empty.
	/// </summary>
	private List<GameObject>	gridList = new List<GameObject>();

	/// <summary>
	/// Read by SetSelectShop on enable and then reset to NONE. It starts as CRYSTAL, so the first
	/// opening shows that page through the same path as an external request.
	/// </summary>
	public static ShopTable.Shop_Type	selectShop = ShopTable.Shop_Type.CRYSTAL;

	public UILabel	m_SaleTimeLabel;
	public UIButton	Tab1;
	public UIButton	Tab2;

	/// <summary>
	/// Category last built by SetList. NONE forces the next SetList to rebuild. It also drives
	/// Tab1/Tab2 switching and whether Update runs the premium countdown.
	/// </summary>
	ShopTable.Shop_Type lastShop;


    public GameObject offerwallBtn;
	public GameObject			refreshPremium;	
	private Color				TabSelectColor;
	private Color				TabUnSelectColor;

	/// <summary>
	/// Last instance to run Awake; Shop_Gun reads it to check and refresh the premium sale.
	/// </summary>
	public static ShopUI	g_ShopUI;

	public static List<int> order_Gun = new List<int>();					//	表示順に並び替えたガンリストのインデックス
	public static List<int> order_Character = new List<int>();				//	表示順に並び替えたずっこことリストのインデックス

	public static float PremiumCountingTime;								//	プレミアムチャレンジの時間
	public static float PremiumUpdateTime;									//	プレミアムチャレンジの開始した時間

	private void Awake()
	{
		g_ShopUI = this;
		TabSelectColor = new Color( 1.0f, 0.53f, 0.043f );
		TabUnSelectColor = new Color( 0.647f, 0.274f, 0.031f );

		refreshPremium.transform.FindChild("Label").GetComponent<UILabel>().text	= Singleton<StringMng>.Instance.Get(1137);
	}

	// Initialize
	private void OnEnable()
	{
		refreshPremium.SetActive( false );
		
		StartCoroutine(SetSelectShop());
		StartCoroutine(ResetPostionScrollView2());
		// Reset after both coroutines start. Each yields at once, so lastShop is NONE by the time
		// SetSelectShop calls SetList, and reopening on the same category still rebuilds instead
		// of hitting the early return.
		lastShop = ShopTable.Shop_Type.NONE;

        SetOfferWall();
	}

    private void SetOfferWall()
    {
        // The offerwall button is hidden only in verify mode on iPhone; otherwise it is shown and
        // the user's points are fetched.
        if (Singleton<UserResponseController>.Instance.bVerifyMode == true && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            offerwallBtn.SetActive(false);
        }
        else
        {
            offerwallBtn.SetActive(true);
			OfferWallMng.GetInstance().getUserPoint();
        }
    }

	private IEnumerator SetSelectShop()
	{
		
		yield return new WaitForEndOfFrame();

		// An externally set category wins. Its toggle is found by casting the enum to an index, so
		// toggleList must be ordered like the ShopTable.Shop_Type values. The field is then reset
		// so later openings take the default path.
		if(selectShop != ShopTable.Shop_Type.NONE)
		{
			SetList(selectShop);
			for(int i=0;i<toggleList.Length;i++)
				toggleList[i].value = false;

			toggleList[((int)selectShop)].value = true;
			selectShop = ShopTable.Shop_Type.NONE;

			yield return new WaitForEndOfFrame();
		}
		else
		{
			OnCrystalSelect();
			for(int i=0;i<toggleList.Length;i++)
				toggleList[i].value = false;

			// The default path calls OnCrystalSelect and checks the toggle at index 5.
			toggleList[5].value = true;
		}

		#region UIGird bug
		yield return new WaitForEndOfFrame();
		// The grid is enabled only after a further frame-end wait.
		grid.enabled = true;
		#endregion
	}

	//기존 UIGrid Reposition에서는 inActive인 GO가 사라지지않아 Drag중 버튼이 눌리는 현상이 발생되어 강제로 변경
	private IEnumerator ResetPostionScrollView()
	{
		grid.repositionNow = true;
		yield return new WaitForEndOfFrame();

		// SetList creates items inactive, and they are shown only here, after the grid was asked
		// to reposition and a frame has ended.
		for(int i=0; i<gridList.Count; ++i)
		{
			gridList[i].SetActive(true);
		}

		// Calls the panel's Update directly, so it runs this frame before the scroll view position
		// is reset.
		ScrollView.gameObject.GetComponent<UIPanel>().Update();

		ScrollView.ResetPosition();
	}

	#region UIGird bug
	private IEnumerator ResetPostionScrollView2()
	{
		// Same pattern for the second grid, which this class does not populate.
		grid2.enabled = true;
		grid2.repositionNow = true;
		yield return new WaitForEndOfFrame();

		ScrollView2.gameObject.GetComponent<UIPanel>().Update();


		ScrollView2.ResetPosition();
	}
	#endregion

	// Refresh
	// 받아온 데이터로 refresh
	private void RefreshItems()
	{
		for(int i=0; i<gridList.Count; ++i)
		{
			// Lets each item update state such as owned marks without rebuilding the list.
			gridList[i].GetComponent<Shop_Item>().Refresh();
		}
	}

	private void ClearList()
	{
		for(int i=0; i<gridList.Count; ++i)
		{
			// Unity defers Destroy to the end of the frame, so the old objects still exist until
			// then.
			Destroy(gridList[i].gameObject);
		}
		gridList.Clear();
	}

	// Each shop

	private void SetList( ShopTable.Shop_Type type, bool bForceUpdate = false )
	{
		// The same category without force returns early and keeps the current items;
		// RefreshPremium passes true to rebuild anyway.
		if(!bForceUpdate && lastShop == type)
			return;

		// Premium-only controls are hidden first, and the cases that need them turn them back on.
		m_SaleTimeLabel.gameObject.SetActive (false);

		ClearList();

		bulletItem.SetActive(false);
		Tab1.gameObject.SetActive( false );
		Tab2.gameObject.SetActive( false );

		switch(type)
		{
		case ShopTable.Shop_Type.CRYSTAL:
			// Crystal entries come from Purchase rather than ShopTable and are named by their
			// dictionary key.
			foreach( KeyValuePair<string, Purchase.CrystalData> c in Purchase.Instance.crystalList )
			{
				GameObject item = NGUITools.AddChild(grid.gameObject, crystalPrefab);
				item.GetComponent<Shop_Crystal>().Init(c.Value);
				item.name = c.Key;
				item.SetActive(false);
				gridList.Add(item);
			}
			break;
		case ShopTable.Shop_Type.GOLD:
			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.goldList )
			{
				GameObject item = NGUITools.AddChild(grid.gameObject, goldPrefab);
				item.GetComponent<Shop_Gold>().Init(data.Value);
				// "{0:d2}" zero-pads the order, e.g. 7 becomes "07", so names compare in numeric
				// order as strings up to 99.
				item.name = string.Format("{0:d2}", data.Value.order);
				item.SetActive(false);
				gridList.Add(item);

			}
			break;
		case ShopTable.Shop_Type.BULLET:
			// Every bullet entry re-initialises the single bulletItem, so the one shown is the
			// last entry enumerated. Nothing is added to gridList.
			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.bulletList )
			{
				bulletItem.GetComponent<Shop_Bullet>().Init(data.Value);
				bulletItem.name = string.Format("{0:d2}", data.Value.order);
				bulletItem.SetActive(true);
			}
			break;
		case ShopTable.Shop_Type.ICON:
			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.iconList)
			{
				// Only entries flagged for sale are listed, and the same test applies in every
				// later category.
				if( true == data.Value.sale )
				{
					GameObject item = NGUITools.AddChild(grid.gameObject, iconPrefab);
					item.GetComponent<Shop_Icon>().Init(data.Value);
					item.name = string.Format("{0:d3}", data.Value.order);

					item.SetActive(false);
					gridList.Add(item);
				}
			}
			break;

		case ShopTable.Shop_Type.PREMIUM_GUN:
		{
			m_SaleTimeLabel.gameObject.SetActive (true);
			Tab1.gameObject.SetActive( true );
			Tab2.gameObject.SetActive( true );
			// Highlights Tab1 and labels the tabs GUN and CHARACTER.
			TabSelect( true, true );

			// Unlike the other pages, premium guns follow the static order_Gun index order rather
			// than the table's enumeration order. Only premium guns with a non-zero m_skinNum are
			// kept.
			for(int i=0; i < order_Gun.Count; ++i)
			{
				ShopTable.ShopData data = ShopTable.Instance.GetShopData( order_Gun[i] );

				if( true == data.sale )
				{
					GunTable.GunData gun = GunTable.Instance.GetGun( data.value );
					if( gun!=null && true==gun.m_premium && 0!=gun.m_skinNum )
					{
						GameObject item = NGUITools.AddChild(grid.gameObject, gunPrefab);
						item.GetComponent<Shop_Gun>().Init(data);
						item.GetComponent<Shop_Gun>().SetGunDetail(gunDetail);
						// d3 pads the shop id to three digits, e.g. 5 becomes "005".
						item.name = string.Format("{0:d3}", data.id);
						item.SetActive(false);
						gridList.Add(item);
					}
				}
			}
		}
			break;

		case ShopTable.Shop_Type.PREMIUM_CHAR:
			{
				m_SaleTimeLabel.gameObject.SetActive (true);
				Tab1.gameObject.SetActive( true );
				Tab2.gameObject.SetActive( true );
				TabSelect( false, true );


 				foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.charList)
				{
					if( data.Value.sale )
					{
						CharacterTable.CharcterData gun = CharacterTable.Instance.GetChar( data.Value.value );
						// Premium characters are listed when their m_skinNo is anything but 1.
						if( gun!=null && true==gun.m_premium && 1!=gun.m_skinNo )
						{
							GameObject item = NGUITools.AddChild(grid.gameObject, charPrefab);
							item.GetComponent<Shop_Char>().Init(data.Value);
							item.GetComponent<Shop_Char>().SetCharDetail(charDetail);
							item.name = string.Format("{0:d3}", data.Value.id);
							item.SetActive(false);
							gridList.Add(item);
						}
					}

				}
			}
			break;

		case ShopTable.Shop_Type.CHARACTER:
			Tab1.gameObject.SetActive( true );
			Tab2.gameObject.SetActive( true );
			TabSelect(true, false);
			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.charList)
			{
				if( data.Value.sale )
				{
					CharacterTable.CharcterData ch = CharacterTable.Instance.GetChar( data.Value.value );
 					// Normal characters need m_premium false and m_skinNo exactly 1.
 					// CHARACTER_SKIN takes the same entries with any other m_skinNo, so each
 					// non-premium character appears on exactly one of the two pages.
 					if( ch!=null && false==ch.m_premium && 1==ch.m_skinNo )
					{
						GameObject item = NGUITools.AddChild(grid.gameObject, charPrefab);
						item.GetComponent<Shop_Char>().Init(data.Value);
						item.GetComponent<Shop_Char>().SetCharDetail(charDetail);
						item.name = string.Format("{0:d3}", data.Value.id);
						item.SetActive(false);
						gridList.Add(item);
					}
				}

			}
			break;
		case ShopTable.Shop_Type.CHARACTER_SKIN:
			Tab1.gameObject.SetActive( true );
			Tab2.gameObject.SetActive( true );
			TabSelect( false, false);

			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.charList)
			{
				if( data.Value.sale )
				{
					CharacterTable.CharcterData ch = CharacterTable.Instance.GetChar( data.Value.value );
					if( ch!=null && false==ch.m_premium && 1!=ch.m_skinNo )
					{
						GameObject item = NGUITools.AddChild(grid.gameObject, charPrefab);
						item.GetComponent<Shop_Char>().Init(data.Value);
						item.GetComponent<Shop_Char>().SetCharDetail(charDetail);
						item.name = string.Format("{0:d3}", data.Value.id);
						item.SetActive(false);
						gridList.Add(item);
					}
				}

			}
			break;
		case ShopTable.Shop_Type.GUN:
			Tab1.gameObject.SetActive( true );
			Tab2.gameObject.SetActive( true );
			TabSelect( true, false );

			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.gunList)
			{
				if( data.Value.sale )
				{
					GunTable.GunData gun = GunTable.Instance.GetGun( data.Value.value );
					// Normal guns need m_premium false and m_skinNum 0; GUN_SKIN takes the
					// non-premium ones with a non-zero m_skinNum.
					if( gun!=null && false==gun.m_premium && 0==gun.m_skinNum )
					{
						GameObject item = NGUITools.AddChild(grid.gameObject, gunPrefab);
						item.GetComponent<Shop_Gun>().Init(data.Value);
						item.GetComponent<Shop_Gun>().SetGunDetail(gunDetail);
						item.name = string.Format("{0:d3}", data.Value.id);
						item.SetActive(false);
						gridList.Add(item);
					}
				}
			}
			break;
		case ShopTable.Shop_Type.GUN_SKIN:
			Tab1.gameObject.SetActive( true );
			Tab2.gameObject.SetActive( true );
			TabSelect(false, false);

			foreach( KeyValuePair<int, ShopTable.ShopData> data in ShopTable.Instance.gunList)
			{
				if( data.Value.sale )
				{
					GunTable.GunData gun = GunTable.Instance.GetGun( data.Value.value );
					// 노말인 건이 스킨을 달고있으면
					if( gun!=null && false==gun.m_premium && 0!=gun.m_skinNum )
					{
						GameObject item = NGUITools.AddChild(grid.gameObject, gunPrefab);
						item.GetComponent<Shop_Gun>().Init(data.Value);
						item.GetComponent<Shop_Gun>().SetGunDetail(gunDetail);
						item.name = string.Format("{0:d3}", data.Value.id);
						item.SetActive(false);
						gridList.Add(item);
					}
				}
			}
			break;
		}

		// Recorded after the build, and then the layout coroutine activates the new items.
		lastShop = type;
		StartCoroutine(ResetPostionScrollView());
	}

	private void Update()
	{
		// The flag is cleared before refreshing, so one raised flag causes one refresh.
		if(Singleton<UpdateFlag>.Instance.shopUpdate)
		{
			Singleton<UpdateFlag>.Instance.ShopUpdate(false);
			RefreshItems();
		}

		if( lastShop == ShopTable.Shop_Type.PREMIUM_GUN || lastShop == ShopTable.Shop_Type.PREMIUM_CHAR )
		{

			// Example: with PremiumUpdateTime 100 and PremiumCountingTime 3600, the sale ends at
			// 3700 seconds of real time since startup. At 3800 the refresh button shows; at 200
			// the label shows a TimeSpan of 3500 seconds.
			if( PremiumUpdateTime + PremiumCountingTime < Time.realtimeSinceStartup )
			{
				refreshPremium.SetActive( true );
			}
			else
			{
				refreshPremium.SetActive( false );
				TimeSpan timeSpan = TimeSpan.FromSeconds( (PremiumUpdateTime + PremiumCountingTime ) - Time.realtimeSinceStartup );
				m_SaleTimeLabel.text = string.Format ("{0}\n{1}", Singleton<StringMng>.Instance.Get (1136), Singleton<Util>.Instance.DayTimeFormat (timeSpan));
			}

		}
	}


	/// <summary>
	/// Same test as in Update, public so items can check it. It returns true once
	/// realtimeSinceStartup passes the sum.
	/// </summary>
	public bool IsPremiumSaleEnd()
	{
		if( PremiumUpdateTime + PremiumCountingTime < Time.realtimeSinceStartup )
		{
			return true;
		}

		return false;
	}
	
	public void OnRefreshPremium()
	{
		// 프리미엄 리프레시.
		refreshPremium.SetActive( false );

		// Hides the button, then calls OrderShopUpdate; the list itself is not rebuilt here.
		UserRequestController.GetInstance().OrderShopUpdate();

	}


	private void RefreshPremium()
	{
		// Forces a rebuild of the premium gun page even when it is already shown.
		SetList(ShopTable.Shop_Type.PREMIUM_GUN, true );
	}
	


    /// <summary>
    /// bFirst picks which tab gets the selected colours; bPremium picks the label pair,
    /// GUN/CHARACTER or NORMAL/SKIN.
    /// </summary>
    public void TabSelect( bool bFirst, bool bPremium )
    {
        if( bFirst == true )
        {
            Tab1.GetComponent<UISprite>().color = TabSelectColor;
            Tab2.GetComponent<UISprite>().color = TabUnSelectColor;

            Tab1.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            Tab2.transform.FindChild("Label").GetComponent<UILabel>().color = Color.gray;
        }
        else
        {
            Tab2.GetComponent<UISprite>().color = TabSelectColor;
            Tab1.GetComponent<UISprite>().color = TabUnSelectColor;

            Tab2.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
            Tab1.transform.FindChild("Label").GetComponent<UILabel>().color = Color.gray;
        }

        if( bPremium == true )
        {
            Tab1.transform.FindChild("Label").GetComponent<UILabel>().text = "GUN";
            Tab2.transform.FindChild("Label").GetComponent<UILabel>().text = "CHARACTER";
        }
        else
        {
            Tab1.transform.FindChild("Label").GetComponent<UILabel>().text = "NORMAL";
            Tab2.transform.FindChild("Label").GetComponent<UILabel>().text = "SKIN";
        }
    }

    public void OnTab1Press()
    {
        Tab1.GetComponent<UISprite>().color = TabSelectColor;
        Tab2.GetComponent<UISprite>().color = TabUnSelectColor;

        Tab1.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
        Tab2.transform.FindChild("Label").GetComponent<UILabel>().color = Color.gray;

        // Switches to the first-tab sibling of the current page; on any other page only the
        // colours change.
        if( lastShop == ShopTable.Shop_Type.CHARACTER_SKIN )
        {
            SetList(ShopTable.Shop_Type.CHARACTER);
        }
        else if( lastShop == ShopTable.Shop_Type.GUN_SKIN )
        {
            SetList(ShopTable.Shop_Type.GUN);
        }
        else if( lastShop == ShopTable.Shop_Type.PREMIUM_CHAR )
        {
            SetList(ShopTable.Shop_Type.PREMIUM_GUN);
        }
    }

    public void OnTab2Press()
    {
        Tab2.GetComponent<UISprite>().color = TabSelectColor;
        Tab1.GetComponent<UISprite>().color = TabUnSelectColor;

        // Mirror of OnTab1Press, switching to the second-tab sibling.
        if( lastShop == ShopTable.Shop_Type.CHARACTER )
        {
            SetList(ShopTable.Shop_Type.CHARACTER_SKIN);
        }
        else if( lastShop == ShopTable.Shop_Type.GUN )
        {
            SetList(ShopTable.Shop_Type.GUN_SKIN);
        }
        else if( lastShop == ShopTable.Shop_Type.PREMIUM_GUN )
        {
            SetList(ShopTable.Shop_Type.PREMIUM_CHAR);
        }
    }

    // Callbacks
	public void OnCrystalSelect()
	{
		SetList(ShopTable.Shop_Type.CRYSTAL);
	}

	public void OnGoldSelect()
	{
		SetList(ShopTable.Shop_Type.GOLD);
	}

	public void OnBulletSelect()
	{
		SetList(ShopTable.Shop_Type.BULLET);
	}

	public void OnIconSelect()
	{
		SetList(ShopTable.Shop_Type.ICON);
	}

	public void OnCharacterSelect()
	{
		SetList(ShopTable.Shop_Type.CHARACTER);
	}

	public void OnCharacterSkinSelect()
	{
		SetList(ShopTable.Shop_Type.CHARACTER_SKIN);
	}

	public void OnGunSelect()
	{
		SetList(ShopTable.Shop_Type.GUN);
	}

	public void OnGunSkinSelect()
	{
		SetList(ShopTable.Shop_Type.GUN_SKIN);
	}

	public void OnPremiumSelect()
	{
		// Premium opens on the gun tab; the character tab is reached through OnTab2Press.
		SetList(ShopTable.Shop_Type.PREMIUM_GUN);
	}

	public void OnOfferWall()
	{
		OfferWallMng.GetInstance().OnShowWindow();
	}


}
