/*
 * Base for shop list entries: Init stores the ShopTable row and calls the SetControls hook that
 * subclasses override to fill their widgets. OnBuyBtn picks a path by item type. It either shows a
 * confirmation box whose yes answer is sent to this object as the "BuyItem" message, or calls
 * BuyItem directly. BuyItem checks funds and rank through EnoughMoney and only then sends the shop
 * request with the row id. A failed check starts a coroutine that shows a loading indicator for
 * one second before the shortage message.
 */
using UnityEngine;
using System.Collections;

public class Shop_Item : MonoBehaviour
{
    protected ShopTable.ShopData shopData;
    /// <summary>
    /// Shared by every shop entry; -1 means no pending selection. Shop_Icon compares it with its
    /// own row id.
    /// </summary>
    protected static int selectID = -1;

    /// <summary>
    /// Converts an incoming id into the one stored for its type. Character and gun types go through
    /// ShopTable lookups, ICON keeps the id as it is, and any other type leaves selectID unchanged.
    /// </summary>
    public static void SetselectID(int _selectID, ShopTable.Shop_Type type)
    {
        if (type == ShopTable.Shop_Type.CHARACTER || type == ShopTable.Shop_Type.CHARACTER_SKIN || type == ShopTable.Shop_Type.PREMIUM_CHAR)
            selectID = Singleton<ShopTable>.Instance.GetCharID(_selectID);

        else if (type == ShopTable.Shop_Type.GUN || type == ShopTable.Shop_Type.GUN_SKIN || type == ShopTable.Shop_Type.PREMIUM_GUN)
            selectID = Singleton<ShopTable>.Instance.GetGunID(_selectID);

        else if (type == ShopTable.Shop_Type.ICON)
            selectID = _selectID;
    }

    public void Init(ShopTable.ShopData _data)
    {
        shopData = _data;
        SetControls();
    }

    public virtual void Refresh() { }

    protected virtual void SetControls() { }

    public void OnBuyBtn()
    {
        switch (shopData.type)
        {
            case ShopTable.Shop_Type.GOLD:
                // The confirmation text is built from string 1048 with the formatted value amount.
                GameMng.GetInstance().ShowMessageBoxYesNo(
                    Singleton<StringMng>.Instance.Get(1048, Singleton<Util>.Instance.GetNumberFormat(shopData.value)),
                    gameObject, "BuyItem");
                break;

            case ShopTable.Shop_Type.BULLET:

                // When IsPointMax is true, only an OK box is shown and no purchase can start.
                if (Singleton<ResouceDB>.Instance.IsPointMax())
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1051));
                else
                    GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1049), gameObject, "BuyItem");

                break;

            case ShopTable.Shop_Type.ICON:
                // An icon that is already owned produces no prompt at all.
                if (Singleton<ShopTable>.Instance.HaveIcon(shopData.value) == false)
                    GameMng.GetInstance().ShowMessageBoxYesNo(
                        Singleton<StringMng>.Instance.Get(1050, shopData.name),
                        gameObject, "BuyItem");
                break;

            // Character and gun types skip confirmation and go straight to the fund check. Types
            // not listed in this switch do nothing.
            case ShopTable.Shop_Type.CHARACTER:
            case ShopTable.Shop_Type.PREMIUM_CHAR:
                BuyItem();
                break;
            case ShopTable.Shop_Type.GUN:
            case ShopTable.Shop_Type.PREMIUM_GUN:
                BuyItem();
                break;
        }
    }

    void BuyItem()
    {
        // ShopSend runs only after EnoughMoney passes. A false result has already started its
        // message coroutine.
        if (EnoughMoney())
            UserRequestController.GetInstance().ShopSend(shopData.id);
    }

    /// <summary>
    /// GOLD and BULLET are checked only against crystal. GUN also needs the rank derived from pvp
    /// count to reach buyGrade. After that, the first nonzero price among gold and order is the one
    /// checked, with crystal as the fallback. Example: price_gold 0 and price_order 500 compares
    /// m_orderMoney against 500.
    /// </summary>
    bool EnoughMoney()
    {
        if (shopData.type == ShopTable.Shop_Type.GOLD
            || shopData.type == ShopTable.Shop_Type.BULLET)
        {
            if (Singleton<ResouceDB>.Instance.m_cash < shopData.price_cristal)
            {
                StartCoroutine(ShowMessageCryStalLack());
                return false;
            }

            return true;
        }

        // Only GUN is rank-checked; PREMIUM_GUN and the character types go straight to the price
        // checks.
        if (shopData.type == ShopTable.Shop_Type.GUN
            && shopData.buyGrade > Singleton<GradeTable>.Instance.GetGradeIndex(Singleton<ResouceDB>.Instance.m_pvpCount))
        {
            StartCoroutine(ShowMessageGradeLack());
            return false;
        }

        // A nonzero gold price takes precedence, so a row with both gold and order prices checks
        // only gold.
        if (shopData.price_gold != 0)
        {
            if (Singleton<ResouceDB>.Instance.m_gold < shopData.price_gold)
            {
                StartCoroutine(ShowMessageGoldLack());
                return false;
            }
        }
        else if (shopData.price_order != 0)
        {
            if (Singleton<ResouceDB>.Instance.m_orderMoney < shopData.price_order)
            {
                StartCoroutine(ShowMessageOrderLack());
                return false;
            }
        }
        else
        {
            if (Singleton<ResouceDB>.Instance.m_cash < shopData.price_cristal)
            {
                StartCoroutine(ShowMessageCryStalLack());
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Each shortage coroutine shows the loading indicator for one second, hides it, then shows its
    /// message. Grade and order shortages use an OK box with a string id, while crystal and gold
    /// shortages go through ResourceChkMng.
    /// </summary>
    IEnumerator ShowMessageGradeLack()
    {
        GameMng.GetInstance().ShowLoadingIndicator();
        yield return new WaitForSeconds(1);
        GameMng.GetInstance().HideLoadingIndicator();
        GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1084));
    }

    IEnumerator ShowMessageOrderLack()
    {
        GameMng.GetInstance().ShowLoadingIndicator();
        yield return new WaitForSeconds(1);
        GameMng.GetInstance().HideLoadingIndicator();
        GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1134));
    }

    IEnumerator ShowMessageCryStalLack()
    {
        GameMng.GetInstance().ShowLoadingIndicator();
        yield return new WaitForSeconds(1);
        GameMng.GetInstance().HideLoadingIndicator();
        ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.CRYSTAL);
    }
        	
	IEnumerator ShowMessageGoldLack()
    {
        GameMng.GetInstance().ShowLoadingIndicator();
        yield return new WaitForSeconds(1);
        GameMng.GetInstance().HideLoadingIndicator();
        ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.GOLD);
    }
}
