/*
 * Fills a shop detail popup for one gun from a ShopTable entry and the Shop_Gun list item that
 * opened it, and fades the popup in and out. ShowDetail must be called first, because every other
 * step reads gunData and from. It sets the buy button state and price, then the name, description
 * and grade badge, and starts a coroutine that loads the gun sprite. Buying is passed back to the
 * opening item, after which the popup fades out and deactivates itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Shop_Gun_Detail : UiBase
{
    public UI2DSprite gunSprite;
    public UILabel gunName;
    public UILabel gunDesc;
    public UILabel price;
    public UILabel noticeLabel;
    public UIButton buyBtn;
    public UI2DSprite buyGrade;
    public UISprite costIcon;
    public UISprite gun_background;
    ShopTable.ShopData gunData;
    Shop_Gun from;

    public void ShowDetail(ShopTable.ShopData _gundata, Shop_Gun _from)
    {
        gunData = _gundata;
        from = _from;
        SetBuyBtn();
        SetInpo();
    }

    void SetInpo()
    {
        gunName.text = Singleton<GunTable>.Instance.GetGunName(gunData.value);
        GunTable.GunData _gun = Singleton<GunTable>.Instance.GetGun(gunData.value);

        // When GetGun finds no entry, the description label keeps whatever text it already had.
        if (_gun != null)
            gunDesc.text = _gun.GetGunInpo(false);

        // The badge image is chosen by the sprite name already on the caller's m_buyGrade, and is
        // loaded from Image/Grade/ under that same name.
        string sname = from.m_buyGrade.sprite2D.name;

        buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", sname), sname);

        StartCoroutine(SetImage());
    }

    IEnumerator SetImage()
    {
        string strGunSpritePath = Singleton<GunTable>.Instance.GetGunImagePath(gunData.value);
        string strGunSprite = Singleton<GunTable>.Instance.GetGunImageName(gunData.value);

        // The path and the name both go through RightString with 4 and then Sum with "0001" before
        // loading, so the two stay transformed the same way.
        strGunSpritePath = StringMng.RightString(strGunSpritePath, 4);
        strGunSprite = StringMng.RightString(strGunSprite, 4);

        strGunSpritePath = Singleton<StringMng>.Instance.Sum(strGunSpritePath, "0001");
        strGunSprite = Singleton<StringMng>.Instance.Sum(strGunSprite, "0001");

        gunSprite.sprite2D = PrefabCacheMng.InstantiateSprite(strGunSpritePath, strGunSprite);

        // MakePixelPerfect runs only after the end-of-frame wait, so the widget is sized after the
        // new sprite was assigned in this frame.
        yield return new WaitForEndOfFrame();
        gunSprite.MakePixelPerfect();
    }

    void SetBuyBtn()
    {
        noticeLabel.gameObject.SetActive(false);

        // An owned gun gets a disabled button and a hidden grade badge. The enabled state then
        // picks the grey or white tint below.
        if (Singleton<GunTable>.Instance.HaveGun(gunData.value))
        {
            buyBtn.isEnabled = false;
            buyGrade.gameObject.SetActive(false);
        }
        else
        {
            buyBtn.isEnabled = true;
            buyGrade.gameObject.SetActive(true);
        }

        if (buyBtn.isEnabled)
        {
            costIcon.color = Color.white;
            price.color = Color.white;
        }
        else
        {
            costIcon.color = Color.gray;
            price.color = Color.gray;
        }

        gun_background.spriteName = "Gunslinger_UI_shop_0007";

        // Premium guns show price_order; others show price_gold, or price_cristal when the gold
        // price is 0. Example: price_gold 0 and price_cristal 300 show 300 with the crystal icon.
        if (Singleton<GunTable>.Instance.IsPremium(gunData.value))
        {
            price.text = Singleton<Util>.Instance.GetNumberFormat(gunData.price_order);
            costIcon.spriteName = "Gunslinger_common_UI_0013";
        }
        else
        {
            if (gunData.price_gold != 0)
            {
                price.text = Singleton<Util>.Instance.GetNumberFormat(gunData.price_gold);
                costIcon.spriteName = "Gunslinger_common_UI_0007";
            }

            else
            {
                price.text = Singleton<Util>.Instance.GetNumberFormat(gunData.price_cristal);
                costIcon.spriteName = "Gunslinger_common_UI_0008";
            }
        }
    }
	public void OnClose()
    {
        StartCoroutine(Close());
	}

    /// <summary>
    /// The purchase goes through the opening item's OnBuyBtn, and the popup closes whether or not
    /// the purchase goes ahead.
    /// </summary>
    public void OnBuy()
    {
        from.OnBuyBtn();
        OnClose();
    }
    /// <summary>
    /// base.OnEnable pushes this popup onto UiBase's stack, which lets the back button reach its
    /// OnClose.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
        GetComponent<TweenAlpha>().PlayForward();
    }

    IEnumerator Close()
    {
        GetComponent<TweenAlpha>().Play(false);

        // Deactivation waits for the tween's duration so the fade-out finishes first. The disable
        // then pops the UiBase stack.
        yield return new WaitForSeconds(GetComponent<TweenAlpha>().duration);

        gameObject.SetActive(false);
    }
                
}
