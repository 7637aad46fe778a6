/*
 * Looks up its single scene instance on first use and, when a bullet, gold or crystal resource
 * runs short, shows a yes/no message box with a text string picked by number. Each box is handed
 * this GameObject and a string that matches the name of one of the private methods below, which
 * open the matching purchase screen in MainUI.
 */
using UnityEngine;
using GLOBAL_DEFINE;

/// <summary>
/// gem, gold 슬롯이 비어있는것을 체크해서 uv가 활성화 되었을때 메시지를 출력하는 역할. -completion
/// </summary>
public class ResourceChkMng : MonoBehaviour
{
    static ResourceChkMng instance;

    public static ResourceChkMng GetInstance()
    {
        // The lookup runs only while the cached reference is null or destroyed; a missing object
        // is logged and null is returned.
        if (!instance)
        {
            instance = FindObjectOfType(typeof(ResourceChkMng)) as ResourceChkMng;
            if (!instance)
            {
                Debug.LogError("There needs to be one active ResourceChkMng script on a GameObject in your scene.");
            }
        }

        return instance;
    }

    /// <summary>gold, gem, bullet 슬롯 비었을때 메시지 출력 (OK/Cancle)</summary>
    public void ShowMessage(ShopTable.Shop_Type shop)
    {
        if(shop == ShopTable.Shop_Type.BULLET)
        {
            // For bullets, no message is shown when CheckAd returns true; any shop type other than
            // the three handled here shows nothing.
            if(UnityAds.GetInstance().CheckAd())
            {
                return;
            }
            GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1022), gameObject, "GoBULLET");
        }
		else if(shop == ShopTable.Shop_Type.GOLD)
		{
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1020), gameObject, "GoGOLD");
		}
		else if(shop == ShopTable.Shop_Type.CRYSTAL)
		{
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1047), gameObject, "GoCRYSTAL");
		}
    }

    void GoGOLD()
    {
        MainUI.GetInstance().GoBuyGold();
    }

	void GoCRYSTAL()
	{
		MainUI.GetInstance().GoBuyCrystal();
	}

    void GoBULLET()
    {
        MainUI.GetInstance().GoBuyBullet();
    }
}
