/*
 * Bullet shop entry showing its crystal price and name; Refresh does nothing.
 */
using UnityEngine;

public class Shop_Bullet : Shop_Item
{
	public UILabel	price_cristal;
	public UILabel	name;
	public UISprite	icon;

	protected override void SetControls()
	{
		price_cristal.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_cristal);
		name.text = shopData.name;
	}

	public override void Refresh()
	{
		
	}

}
