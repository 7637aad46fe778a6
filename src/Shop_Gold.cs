/*
 * Gold pack entry showing its crystal price, gold amount and icon; it has nothing to refresh.
 */
using UnityEngine;

public class Shop_Gold : Shop_Item
{
	public UILabel	price_cristal;
	public UILabel	value;
	public UISprite	icon;
	protected override void SetControls()
	{
		price_cristal.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_cristal);
		value.text = Singleton<Util>.Instance.GetNumberFormat(shopData.value);

		icon.spriteName = shopData.image;
	}

	//Refresh 시킬 필요 없다.
	public override void Refresh()
	{
		
	}
	
}
