/*
 * Shop entry for a profile icon: shows its gold price, name and image, marks it as owned, and
 * opens the purchase prompt on its own when it matches the pending selection.
 */
using UnityEngine;

public class Shop_Icon : Shop_Item
{
    public UILabel price_gold;
    public UILabel name;
    public UISprite icon;
    public GameObject check;

    protected override void SetControls()
    {
        price_gold.text = Singleton<Util>.Instance.GetNumberFormat(shopData.price_gold);
        name.text = shopData.name;
        icon.spriteName = shopData.image;

        Refresh();
    }

    void ForedBuy()
    {
        // When the shared selectID targets this item, the buy prompt opens once and selectID is
        // reset to -1, so a later refresh does not repeat it.
        if (Shop_Item.selectID == shopData.id)
        {
            OnBuyBtn();
            Shop_Item.selectID = -1;
        }
    }

    void SetHave()
    {
        if (Singleton<ShopTable>.Instance.HaveIcon(shopData.value))
            check.SetActive(true);

        else
            check.SetActive(false);
    }

    public override void Refresh()
    {
        SetHave();
        ForedBuy();
    }
}
