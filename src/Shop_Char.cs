/*
 * Character shop entry. SetControls fills the price, frame sprite, name and icon, and Refresh
 * toggles the owned check mark. SetCharDetail hands over the shared detail panel and, if this
 * item's id matches the static selectID, opens it at once.
 */
using UnityEngine;

public class Shop_Char : Shop_Item
{
	public UILabel		price_gold;
	public UILabel		name;
	public UISprite		icon;
	public UISprite		costIcon;
	public GameObject	check;
	private GameObject	charDetail;

	protected override void SetControls()
	{
		// The gold price is shown when non-zero, otherwise the crystal price with its own cost
		// icon.
		if(shopData.price_gold != 0)
		{
			price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_gold);
			costIcon.spriteName = "Gunslinger_common_UI_0007";
		}
		else
		{
			price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_cristal);
			costIcon.spriteName = "Gunslinger_common_UI_0008";
		}

		if( 1 == Singleton<CharacterTable>.Instance.GetChar( shopData.value ).m_skinNo )
		{
			gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_UI_shop_0022";
		}
		else
		{
			gameObject.GetComponent<UISprite>().spriteName = "Gunslinger_UI_shop_0029";
		}

		name.text = Singleton<CharacterTable>.Instance.GetCharName( shopData.value );
		icon.spriteName = shopData.image;

		Refresh();
	}

	private void ForeceSelect()
	{
		// Clearing selectID after opening means only the first matching item to receive its panel
		// opens it.
		if( Shop_Item.selectID == shopData.id )
		{
			OnDetailShow();
			selectID = -1;
		}
	}

	private void SetHave()
	{
		if( Singleton<CharacterTable>.Instance.HaveChar(shopData.value) )
		{
			check.SetActive(true);
		}
		else
		{
			check.SetActive(false);
		}
	}

	public void SetCharDetail( GameObject _charDetail )
	{
		charDetail = _charDetail;
		ForeceSelect();
	}

	public override void Refresh()
	{
		SetHave();
	}

	public void OnDetailShow()
	{
		charDetail.SetActive(true);
		charDetail.GetComponent<Shop_Char_Detail>().ShowDetail(shopData, gameObject.GetComponent<Shop_Char>());
	}


}
