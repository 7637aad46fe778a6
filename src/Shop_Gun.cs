/*
 * Gun shop entry. SetControls chooses the price line by whether the gun is premium and picks the
 * frame by skin number. It also sets the name and loads the icon and grade images. Refresh shows
 * either the owned check or the buy grade. Opening the shared detail panel is refused for an
 * order-priced item once the premium sale has ended, and ShopUI is asked to refresh instead.
 */
using UnityEngine;
using System.Collections;

public class Shop_Gun : Shop_Item
{
	/// <summary>
	/// Icon width cap in pixels; SetIcon scales down any wider icon.
	/// </summary>
	private const int WIDTH_MAX = 212;

	public UILabel		price_gold;
	public UILabel		name;
	public UI2DSprite	icon;
	public GameObject	check;
	private GameObject	gunDetail;
	public UI2DSprite	m_buyGrade;
	public UISprite		m_costIcon;
	public UISprite      m_orderIcon;
	
	protected override void SetControls()
	{
        m_costIcon.gameObject.SetActive(false);
        m_orderIcon.gameObject.SetActive(false);
		// Premium guns show the order price, or "-" when it is 0. Other guns show gold, or crystal
		// when the gold price is 0.
		if( Singleton<GunTable>.Instance.IsPremium( shopData.value ) )
        {
            m_orderIcon.gameObject.SetActive(true);
            if( shopData.price_order != 0)
            {
                price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_order);
            }
            else
            {
                price_gold.text = "-";//no buy
            }
        }
        else
        {
            m_costIcon.gameObject.SetActive(true);

            if(shopData.price_gold != 0)
		    {
			    price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_gold);
                m_costIcon.spriteName = "Gunslinger_common_UI_0007";
		    }
		    else
		    {
                price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_cristal);
                m_costIcon.spriteName = "Gunslinger_common_UI_0008";
            }
        }

		if( 0 == Singleton<GunTable>.Instance.GetGun( shopData.value ).m_skinNum )
		{
			gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_UI_shop_0021";
		}
		else
		{
			gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_UI_shop_0028";
		}

		name.text = Singleton<GunTable>.Instance.GetGunName( shopData.value );
        // All the coroutine's work runs before its single yield, so it finishes during
        // StartCoroutine.
        StartCoroutine(SetIcon());

		Refresh();
	}

	private void ForeceSelect()
	{
		if( Shop_Item.selectID == shopData.id )
		{
			OnDetailShow();
			Shop_Item.selectID = -1;
		}
	}
	
	public void SetGunDetail( GameObject _gundetail )
	{
		gunDetail = _gundetail;
		ForeceSelect();
	}

    IEnumerator SetIcon()
    {
        //분명 이렇게 sprite를 가져오면 추천하지 않는 방식이구나... 사용중인 ngui버전으로는 UIAtlas를 컴포넌트로 가지고 있지 않아서 Resources.Load로 가져오는 방식뿐.
        // 합치는것을 제외하고는 icon의 scale, 그리고 등급이미지 가져오기 등은 Resources.Load 에서는 가져올수없다.

        icon.sprite2D = Resources.Load(Singleton<GunTable>.Instance.GetGunImagePath(shopData.value), typeof (Sprite)) as Sprite;
        icon.MakePixelPerfect();

        if (icon.width > WIDTH_MAX)
        {
            // Example: a native width of 424 gives a ratio of 0.5, scaling the icon to 212.
            float ratio = (float)WIDTH_MAX / (float)icon.width;

            Vector3 localscale = new Vector3(ratio, ratio, ratio);
            icon.transform.localScale = localscale;
        }

		string strGradeName = Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(shopData.buyGrade);
		m_buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite (string.Format("Image/Grade/{0}", strGradeName), strGradeName);

        yield return new WaitForEndOfFrame();
        
    }
	private void SetHave()
	{
		// The check mark and the buy grade are shown alternately, never together.
		if( Singleton<GunTable>.Instance.HaveGun(shopData.value) )
		{
			check.SetActive(true);
			m_buyGrade.gameObject.SetActive(false);
		}
		else
		{
			check.SetActive(false);
			m_buyGrade.gameObject.SetActive(true);
		}
	}
	
	public override void Refresh()
	{
		SetHave();
	}

	public void OnDetailShow()
	{
        // Sent through SendMessage, which does not fail when nothing handles it. The detail panel
        // stays closed in this case.
        if( shopData.price_order != 0 && null != ShopUI.g_ShopUI && true == ShopUI.g_ShopUI.IsPremiumSaleEnd() )
		{
			ShopUI.g_ShopUI.SendMessage( "OnRefreshPremium", SendMessageOptions.DontRequireReceiver );
			return;
		}

		gunDetail.SetActive(true);
        gunDetail.GetComponent<Shop_Gun_Detail>().ShowDetail(shopData, gameObject.GetComponent<Shop_Gun>());
	}
}
