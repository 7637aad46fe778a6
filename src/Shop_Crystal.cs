/*
 * Crystal pack entry built from Purchase data. Asking to buy opens a yes/no box that is given this
 * object and the name BuyCrystal, which passes the product id to Purchase.Buy.
 */
using UnityEngine;

public class Shop_Crystal : MonoBehaviour
{

	public UILabel	crystalCount;
	public UILabel	price;
	public UISprite	sprite;

	public GameObject BonusGO;
	public UILabel	BonusLabel;

	private Purchase.CrystalData purchaseData;

	public void Init(Purchase.CrystalData data)
	{
		purchaseData = data;
        crystalCount.text = Singleton<Util>.Instance.GetNumberFormat(purchaseData.crystal);

		price.text = purchaseData.priceString;
		sprite.spriteName = purchaseData.image;

		// The bonus badge shows only for a non-zero bonus, e.g. 50 shows "+50".
		if( 0 == data.show_bonus_crystal )
		{
			BonusGO.SetActive(false);
		}
		else
		{
			BonusGO.SetActive(true);
			BonusLabel.text = string.Format("+{0}", data.show_bonus_crystal);
		}
	}

	public void OnPurchaseCheck()
	{
		GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1072, Singleton<Util>.Instance.GetNumberFormat(purchaseData.crystal)), 
		                             gameObject, "BuyCrystal");
	}

	private void BuyCrystal()
	{
		Purchase.Instance.Buy(purchaseData.productID);
	}

}
