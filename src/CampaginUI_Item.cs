/*
 * Shows one chapter entry: the gun picture, name, grade icon, owned level or lock, master badge
 * and highlight. CampaginUI creates the entry and calls Init, which caches the chapter from
 * AiTable and draws it. RefreshData redraws the parts that depend on ownership. Clicks are
 * forwarded to the CampaginUI on the parent object given to Init.
 */
using UnityEngine;

public class CampaginUI_Item : MonoBehaviour
{
	GameObject parent;
	AiTable.Chapter chapter;

    public GameObject selectImage;
    public GameObject lockImage;
    public GameObject masterImage;
    public UI2DSprite buyGrade;

    public UILabel gunLevel;
    public UI2DSprite gunImage;
    public GameObject StartButton;
    public GameObject ShopButton;

    int chapterID;

    void Awake()
    {
        // Both buttons stay hidden until Select(true) shows one of them.
        StartButton.SetActive(false);
        ShopButton.SetActive(false);
    }

    public void StartButtonActive( bool bFlag )
    {
        StartButton.SetActive(bFlag);
    }
    public void ShopButtonActive( bool bFlag)
    {
        ShopButton.SetActive(bFlag);
    }

	public void Init(GameObject _parent, int _chapterID)
	{
		parent = _parent;
		chapter = Singleton<AiTable>.Instance.GetChapter (_chapterID);
		
		SetGun ();
		SetObject ();
		Select (false);
        SetLock();
        SetMaster();

        // This is set last. The drawing calls above don't use it, but OnItemSelect passes it back
        // to the parent.
        chapterID = _chapterID;
    }

    public void RefreshData()
    {
        SetLock();
        SetMaster();
    }

    void SetLock()
    {
        // The grade icon shows whether or not the gun is owned; only the level label and the lock
        // swap.
        buyGrade.gameObject.SetActive(true);
        if (Singleton<GunTable>.Instance.HaveGun(chapter.m_gunID))
        {
            gunLevel.text = string.Format("LV {0}", Singleton<GunTable>.Instance.GetGunLevel(chapter.m_gunID));
            gunLevel.gameObject.SetActive(true);
            lockImage.SetActive(false);
        }
        else
        {
            gunLevel.gameObject.SetActive(false);
            lockImage.SetActive(true);
        }
    }

    void SetMaster()
    {
        if (chapter.IsMaxLevel())
        {
            masterImage.SetActive(true);
        }
        else
        {
            masterImage.SetActive(false);
        }
    }

    public void Select(bool enable)
    {
		selectImage.SetActive (enable);
        SetLock();

        // When the entry is selected, exactly one button shows: Start if the gun is owned, Shop
        // otherwise. Deselecting hides both.
        if (enable == true)
        {
            if (Singleton<GunTable>.Instance.HaveGun(chapter.m_gunID))
            {
                StartButton.SetActive(true);
                ShopButton.SetActive(false);
            }
            else
            {
                StartButton.SetActive(false);
                ShopButton.SetActive(true);
            }
        }
        else
        {
            StartButton.SetActive(false);
            ShopButton.SetActive(false);
        }
    }

    void SetGun()
    {
        gunImage.sprite2D = PrefabCacheMng.InstantiateSprite(Singleton<GunTable>.Instance.GetGunImagePath(chapter.m_gunID),
            Singleton<GunTable>.Instance.GetGunImageName(chapter.m_gunID));
        gunImage.MakePixelPerfect();
        // Scaling after MakePixelPerfect shrinks the native-size sprite to 85%, so a scale of 1
        // becomes 0.85.
        gunImage.    transform.localScale *= 0.85f;
        // This needs a child "Sprite" with a child "Label" that holds a UILabel, or it throws.
        transform.FindChild("Sprite").FindChild("Label").GetComponent<UILabel>().text = chapter.GetGunName();
        string szGradeSpriteName = Singleton<GradeTable>.Instance.GetGradeSpriteNameIndex(
            Singleton<ShopTable>.Instance.GetGunBuyGrade(chapter.m_gunID)
            );
        buyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", szGradeSpriteName),szGradeSpriteName);
    }

	void SetObject()
	{
    }

	public void OnItemSelect()
    {
        // This throws if the parent object passed to Init has no CampaginUI.
        parent.GetComponent<CampaginUI>().OnItemSelect (chapterID, chapter);
	}

	public void GoShop()
	{
        MainUI.GetInstance().GoBuyGun(chapter.m_gunID);
    }

    public void GoStart()
    {
        parent.GetComponent<CampaginUI>().OnStart();
    }
}
