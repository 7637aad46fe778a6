/*
 * Loads the shop data file, turns each row's type text into Shop_Type and files the row under a
 * per-type dictionary as well as allList, all keyed by row id. Lookups by character or gun number
 * scan the matching dictionary for a row whose value equals it, and return -1 with an error log
 * when none does. Buy takes a row id and, by its type, grants the item, spends the matching
 * currency and shows a message, then reports to analytics and raises the shop update flag. Owned
 * icons are kept separately in haveIconList and are not touched by LoadData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

public class ShopTable : Singleton<ShopTable>
{
    /// <summary>
    /// The type column must spell one of these names exactly, since Enum.Parse is case-sensitive
    /// here and throws on unknown text.
    /// </summary>
    public enum Shop_Type
    {
        NONE = -1,
        GOLD = 0,
        BULLET,
        GUN,
        CHARACTER,
        ICON,
        CRYSTAL,
        GUN_SKIN,
        CHARACTER_SKIN,
        PREMIUM_GUN,
        PREMIUM_CHAR
    }

    /// <summary>데이터 구조</summary>
    public class ShopData
    {
        public ShopTable.Shop_Type type;    // 타입 (골드,총알,총,스킨,캐릭터 등등)
        public int id;                      // 아이디
        public string name;                 // 이름
        public int order;                   // 순서 (출력)
        public int value;                   // 판매 가치 (총알 수, 캐릭터 번호, 총번호 등등)
        public int price_gold;              // 구매 금액 (골드)
        public int price_cristal;           // 구매 금액 (다이어)
        public int price_order;             // 구매 금액 (오더 마일리지)
        public bool sale;                   // 판매 중인여부
        public int buyGrade;                // 해금 계급, 총은 계급과 무관하게 오더 코인으로 구입가능
        public string image;                // 이미지 이름
    }

    /// <summary>
    /// CRYSTAL, GUN_SKIN, CHARACTER_SKIN and NONE rows reach only allList, because AddList has no
    /// case for them.
    /// </summary>
    public readonly Dictionary<int, ShopData> goldList = new Dictionary<int, ShopData>();
    public readonly Dictionary<int, ShopData> bulletList = new Dictionary<int, ShopData>();
    public readonly Dictionary<int, ShopData> gunList = new Dictionary<int, ShopData>();
    public readonly Dictionary<int, ShopData> charList = new Dictionary<int, ShopData>();
    public readonly Dictionary<int, ShopData> iconList = new Dictionary<int, ShopData>();
    public readonly Dictionary<int, ShopData> allList = new Dictionary<int, ShopData>();        // 구매 목록 id로 찾기

    //보유한 아이콘 리스트
    public readonly Dictionary<int, int> haveIconList = new Dictionary<int, int>();

    public int GetCharID(int charID)
    {
        // Maps a character number stored in value to its shop row id; if several rows share a
        // value, the first one met in dictionary order wins.
        foreach (KeyValuePair<int, ShopData> pair in charList)
        {
            if (pair.Value.value == charID) return pair.Key;
        }
        Debug.LogErrorFormat("ShopTable.GetCharID not found. charID = {0}", charID);
        return -1;
    }

    public int GetCharPrice(int charID)
    {
        // The empty character slot costs 0 without scanning, so it never logs a not-found error.
        if (charID == Singleton<ConstData>.Instance.EmptyCharID)
        {
            return 0;
        }

        foreach (KeyValuePair<int, ShopData> pair in charList)
        {
            if (pair.Value.value == charID)
            {
                // Gives only the gold price, even for a row that is priced in crystals.
                return pair.Value.price_gold;
            }
        }

        Debug.LogErrorFormat("ShopTable.GetCharPrice not found. charID = {0}", charID);
        return -1;
    }

    public int GetGunID(int gunID)
    {
        foreach (KeyValuePair<int, ShopData> pair in gunList)
        {
            if (pair.Value.value == gunID) return pair.Key;
        }
        Debug.LogErrorFormat("ShopTable.GetGunID not found. gunID = {0}", gunID);
        return -1;
    }

    public int GetGunBuyGrade(int gunID)
    {
        foreach (KeyValuePair<int, ShopData> pair in gunList)
        {
            if (pair.Value.value == gunID)
            {
                return pair.Value.buyGrade;
            }
        }
        Debug.LogErrorFormat("ShopTable.GetGunBuyGrade not found. gunID = {0}", gunID);
        return -1;
    }

    /// <summary>보유 중인 아이콘 리스트 로드</summary>
    public void SetHaveIconList(List<int> _iconList)
    {
        // The set is replaced, not merged; each id is stored as both key and value, and repeats
        // are logged and skipped, so [4, 4, 7] leaves {4, 7}.
        haveIconList.Clear();

        for (int i = 0; i < _iconList.Count; ++i)
        {
            if (haveIconList.ContainsKey(_iconList[i]))
            {
                Debug.LogErrorFormat("ShopTable.SetHaveIconList duplicate id. _iconList[i] = {0}", _iconList[i]);
                continue;
            }
            haveIconList.Add(_iconList[i], _iconList[i]);
        }
    }

    /// <summary>보유 중인 아이콘 정보 추가</summary>
    public void SetHaveIconList(int id)
    {
        if (haveIconList.ContainsKey(id))
        {
            Debug.LogErrorFormat("ShopTable.SetHaveIconList duplicate id. id = {0}", id);
            return;
        }
        // A repeated id is logged and ignored, so buying an icon already owned leaves the set
        // unchanged.
        haveIconList.Add(id, id);
    }

    /// <summary>아이콘을 가지고 있는지 확인</summary>
    public bool HaveIcon(int id)
    {
        if (haveIconList.ContainsKey(id)) return true;
        return false;
    }

    /// <summary>현재 장착중인 아이콘 이미지 이름 리턴</summary>
    public string GetCurIconName()
    {
        // Reads the equipped icon id from ResouceDB on each call; an id that is not an ICON row
        // gives an empty name.
        if (iconList.ContainsKey(Singleton<ResouceDB>.Instance.selectIcon))
        {
            return iconList[Singleton<ResouceDB>.Instance.selectIcon].image;
        }
        Debug.LogErrorFormat("ShopTable.GetCurIconName id not found. id = {0}", Singleton<ResouceDB>.Instance.selectIcon);
        return string.Empty;
    }

    public string GetIconImage(int iconID)
    {
        if (iconList.ContainsKey(iconID))
        {
            return iconList[iconID].image;
        }
        Debug.LogErrorFormat("ShopTable.GetIconImage id not found. id = {0}", iconID);
        return string.Empty;
    }

	public string GetIconName(int iconID)
	{
		if (iconList.ContainsKey(iconID))
		{
			return iconList[iconID].name;
		}
		Debug.LogErrorFormat("ShopTable.GetIconName id not found. id = {0}", iconID);
		return string.Empty;
	}

    /// <summary>데이터 로드</summary>
    public void LoadData()
    {
        // All typed lists are cleared so a reload does not throw on row ids that already exist;
        // haveIconList keeps its contents.
        allList.Clear();
        goldList.Clear();
        bulletList.Clear();
        gunList.Clear();
        charList.Clear();
        iconList.Clear();

        DocsData data = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.ShopTable);
        if (data)
        {
            ArrayList keys = data.getRowKeyList();

            for (int i = 0; i < keys.Count; ++i)
            {
                string key = keys[i].ToString();

                ShopData table = new ShopData();

                // The row key must be integer text, or int.Parse throws.
                table.id = int.Parse(key);
                table.name = data.get<string>(key, "name");
                table.order = data.get<int>(key, "order");
                table.value = data.get<int>(key, "value");
                table.price_gold = data.get<int>(key, "price_gold");
                table.price_cristal = data.get<int>(key, "price_cristal");
                table.price_order = data.get<int>(key, "price_order");
                table.image = data.get<string>(key, "image");
                table.sale = data.get<bool>(key, "sale");
                table.buyGrade = data.get<int>(key, "buygrade");
                // Parsing the type comes last, so a row with a bad type throws only after its
                // other columns have been read.
                table.type = (ShopTable.Shop_Type)System.Enum.Parse(typeof(ShopTable.Shop_Type), data.get<string>(key, "type"));

                AddList(table.type, table);
            }
        }
    }

    /// <summary>데이터 리스트 추가</summary>
    private void AddList(ShopTable.Shop_Type type, ShopData _ShopData)
    {
        switch (type)
        {
            // Rows are filed by type; PREMIUM_GUN shares gunList with GUN and PREMIUM_CHAR shares
            // charList with CHARACTER.
            case ShopTable.Shop_Type.GOLD: goldList.Add(_ShopData.id, _ShopData); break;
            case ShopTable.Shop_Type.BULLET: bulletList.Add(_ShopData.id, _ShopData); break;
            case ShopTable.Shop_Type.GUN:
            case ShopTable.Shop_Type.PREMIUM_GUN:
                gunList.Add(_ShopData.id, _ShopData);
                break;
            case ShopTable.Shop_Type.CHARACTER:
            case ShopTable.Shop_Type.PREMIUM_CHAR:
                charList.Add(_ShopData.id, _ShopData);
                break;
            case ShopTable.Shop_Type.ICON: iconList.Add(_ShopData.id, _ShopData); break;
        }
        // Every row ends up here, so GetShopData and Buy can find any type; a repeated id throws
        // in Add.
        allList.Add(_ShopData.id, _ShopData);
    }

    /// <summary>데이터 구하기</summary>
    public ShopData GetShopData(int id)
    {
        // An unknown id gives null after logging, and Buy then does nothing.
        if (allList.ContainsKey(id)) return allList[id];
        Debug.LogErrorFormat("ShopTable.ShopData not found id. id = {0}", id);
        return null;
    }

    /// <summary>구매</summary>
    public void Buy(int id)
    {
        ShopData shopData = GetShopData(id);
        if (shopData != null)
        {
            switch (shopData.type)
            {
                case ShopTable.Shop_Type.GOLD:
                    // Gold is bought with crystals: a row with value 1000 and price_cristal 10
                    // adds 1000 gold and spends 10.
                    Singleton<ResouceDB>.Instance.AddGold(shopData.value);
                    Singleton<ResouceDB>.Instance.UseCash(shopData.price_cristal);
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1044, Singleton<Util>.Instance.GetNumberFormat(shopData.value)));
                    break;
                case ShopTable.Shop_Type.BULLET:
                    // Action points are filled to their maximum whatever the row's value holds.
                    Singleton<ResouceDB>.Instance.SetActionPoint(Singleton<ResouceDB>.Instance.m_ActionPointMax);
                    Singleton<ResouceDB>.Instance.UseCash(shopData.price_cristal);
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1046));
                    break;
                case ShopTable.Shop_Type.CHARACTER:
                case ShopTable.Shop_Type.PREMIUM_CHAR:
                    Singleton<CharacterTable>.Instance.SetHaveChar(shopData.value);
                    // Gold is charged when price_gold is nonzero, otherwise crystals: price_gold 0
                    // with price_cristal 50 spends 50 crystals.
                    if (shopData.price_gold != 0)
                    {
                        Singleton<ResouceDB>.Instance.UseGold(shopData.price_gold);
                    }
                    else
                    {
                        Singleton<ResouceDB>.Instance.UseCash(shopData.price_cristal);
                    }
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1045, Singleton<CharacterTable>.Instance.GetCharName(shopData.value)));
                    break;
                case ShopTable.Shop_Type.GUN:
                case ShopTable.Shop_Type.PREMIUM_GUN:
                    Singleton<GunTable>.Instance.SetHaveGun(shopData.value);
                    // A plain gun costs gold and a premium gun costs order money; the crystal
                    // price is not used for guns.
                    if( shopData.type == ShopTable.Shop_Type.GUN)
                        Singleton<ResouceDB>.Instance.UseGold(shopData.price_gold);
                    else if( shopData.type == ShopTable.Shop_Type.PREMIUM_GUN)
                        Singleton<ResouceDB>.Instance.UseOrderMoney(shopData.price_order);
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1045, Singleton<GunTable>.Instance.GetGunName(shopData.value)));
                    break;
                case ShopTable.Shop_Type.ICON:
                    // The owned icon is recorded by the row's value, not by its row id.
                    SetHaveIconList(shopData.value);
                    Singleton<ResouceDB>.Instance.UseGold(shopData.price_gold);
                    GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1045, shopData.name));
                    break;
            }
            // These run for any row found, including types with no case above, which grant and
            // charge nothing.
            Singleton<UnityAnalytics>.Instance.BuyItem(shopData);
            Singleton<UpdateFlag>.Instance.ShopUpdate(true);
        }
    }
}
