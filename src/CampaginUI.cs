/*
 * Builds a scrollable list of campaign chapter entries and shows details for the selected one.
 * Start waits for SetChapterItems to spawn one CampaginUI_Item per chapter under the grid. It then
 * resets the scroll view and selects chapter 1. Entries call back into OnItemSelect, which moves
 * the highlight and fills the info labels from the shared chapter and selectId fields. The
 * training buttons change that chapter's level and redraw the panel. GoCampainStart checks gun
 * ownership, max level and action points before it sends the start request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CampaginUI : MonoBehaviour
{
	private const int StartChapter = 1;

	//스크롤 뷰
	public UIScrollView ScrollView;
	public GameObject CampaignItem;
    public UIButton StartButton;
    public UIButton ShopButton;

	public UIGrid m_grid;
	public UILabel m_gunName;
	public UILabel m_level;
	public UILabel m_rewardGold;
	public UILabel m_rewardStat;
    public UILabel m_desc;
    public GameObject m_CompleteMark;
    
    public UIButton m_LeftTrainingBtn;
    public UIButton m_RightTrainingBtn;

    AiTable.Chapter chapter;
    int selectId = -1;
    Dictionary<int, CampaginUI_Item> campaignList = new Dictionary<int, CampaginUI_Item>();
    bool b_FirstEnable = true;	//초기화 

    void Awake()
    {
        m_CompleteMark.SetActive(false);
    }

    void OnEnable()
    {
        // Unity calls OnEnable before Start, so on the first enable the list is still empty and
        // only the scroll reset is queued. Later enables refresh the ownership and master state of
        // every entry and redraw the last selection.
        if(b_FirstEnable == true)
        {
            b_FirstEnable = false;
            StartCoroutine(ResetPostionScrollView());
        }

        foreach (KeyValuePair<int, CampaginUI_Item> data in campaignList)
        {
            data.Value.RefreshData();
        }

        if (chapter != null)
        {
            if (selectId != -1)
            {
                OnItemSelect(selectId, chapter);
            }
        }
    }

    IEnumerator ResetPostionScrollView()
    {
        // Waiting for the end of the frame lets the grid lay out first. Forcing the panel Update
        // then lets ResetPosition measure the new content bounds.
        yield return new WaitForEndOfFrame();

        ScrollView.gameObject.GetComponent<UIPanel>().Update();
        ScrollView.ResetPosition();
    }       

	IEnumerator Start ()
	{
        yield return StartCoroutine(SetChapterItems());

        StartCoroutine(ResetPostionScrollView());

        SetStartStage();
	}

    void SetStartStage()
    {
        // This throws if no entry with id 1 was created.
        campaignList[StartChapter].OnItemSelect();
    }
	
	/// <summary>
	/// Sets the chapter items.
	/// </summary>
	/// <returns>The chapter items.</returns>
	IEnumerator SetChapterItems()
	{
		for(int i = 0; i < Singleton<AiTable>.Instance.m_ChapterList.Count; i++)
		{
            // Entries are read at keys StartChapter up to Count, so three chapters give ids 1, 2
            // and 3. The object name is the gun number × 100 plus the chapter id: gun 5 in chapter
            // 2 gives "502".
            int nNo = Singleton<GunTable>.Instance.GetGunNo(Singleton<AiTable>.Instance.m_ChapterList[i + StartChapter].m_gunID);
			GameObject go = NGUITools.AddChild (m_grid.gameObject, CampaignItem);
            go.name = (nNo * 100 + (i + StartChapter)).ToString();
            go.GetComponent<CampaginUI_Item>().Init(this.gameObject, i + StartChapter);
            go.SetActive(false);
            campaignList.Add(i + StartChapter, go.GetComponent<CampaginUI_Item>());
		}

        foreach (KeyValuePair<int, CampaginUI_Item> data in campaignList)
        {
            data.Value.gameObject.SetActive(true);
        }

		m_grid.repositionNow = true;			
		yield return null;
	}
	
	public void OnItemSelect(int _selectId, AiTable.Chapter _chapter)
	{
        // chapter must be set before SetSelect, because selecting calls SetInpo, which reads it.
        // selectId still holds the old id at this point, so the previous entry is unhighlighted
        // first.
        chapter = _chapter;
        SetSelect(selectId, false);
        SetSelect(_selectId, true);

        selectId = _selectId;

        if (Singleton<GunTable>.Instance.HaveGun(chapter.m_gunID))
        {
        }
	}

    public void GoSHOP()
    {
        MainUI.GetInstance().GoBuyGun(chapter.m_gunID);
    }

    void SetSelect(int id, bool enable)
    {
        // -1 means nothing has been selected yet.
        if (id == -1) return;

        if (campaignList.ContainsKey(id))
        {
            campaignList[id].Select (enable);

            if (enable)
                SetInpo ();
        }
        else
        {
            Debug.LogErrorFormat("CampaginUI.SetSelect id not found. id = {0}", id);
        }
    }

    void SetInpo()
    {
        m_gunName.text = chapter.GetGunName ();
        m_desc.text = chapter.GetGunDesc ();
        // At max level there is no next reward, so dashes replace the gold and stat values.
        if (chapter.IsMaxLevel ())
        {
            m_level.text = "MASTER";
            m_rewardGold.text = "-"; 
            m_rewardStat.text = "-"; 
        }
        else
        {
            m_level.text =string.Format("{0}",chapter.m_curLevel);
            m_rewardGold.text = chapter.GetLevelData().m_gold.ToString(); 
            m_rewardStat.text = chapter.GetLevelData().m_stat.ToString(); 
        }
        
        if( chapter.IsClearStage() == true )
            m_CompleteMark.SetActive(true);
        else
            m_CompleteMark.SetActive(false);
    }

    public void OnStart()
    {
        GoCampainStart();
    }

    public void OnLeftTrainning()
    {
        // Changes the selected chapter's level and redraws the panel. A selection must exist
        // first, since chapter starts as null.
        chapter.SubLevel();
        SetInpo();
    }

    public void OnRightTrainning()
    {
        chapter.NextLevel();
        SetInpo();
    }

    void GoCampainStart()
    {
        if (Singleton<GunTable>.Instance.HaveGun(chapter.m_gunID))
        {
            if (chapter.IsMaxLevel())
            {
                GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1024));
                return;
            }

            // The chapter is made current before the cost check, which reads the table's current
            // level data.
            Singleton<AiTable>.Instance.SetCurChapter(selectId);

            if (Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<AiTable>.Instance.m_curLevelData.m_cost)
            {
                ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
                return;
            }


            CamPaignRequestController.GetInstance().CamPaignStart(selectId);
        }
        else
        {
            GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1025, chapter.GetGunName()));
        }

    }
}
