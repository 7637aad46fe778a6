/*
 * Drives a three-page leaderboard screen for PVP points, time-attack best times and season wins.
 * Each page has a scrolling list of rows plus a panel for the local player's own standing. Row
 * data lives in static lists, so it outlives the component being disabled or destroyed. Opening a
 * page either reuses that cache or, on the first open in the session or once its refresh deadline
 * has passed, clears the list and calls UserRequestController.RankList with 0, 1 or 2. Rows are
 * appended one at a time through the Set*_Ranking methods, and each CUIListView pulls them back
 * through the callbacks wired in Awake, while nNextStep modulo 3 picks the visible page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssetBundles;
using GameLogicUtility;
public class RankingUI : UiBase
{
    /// <summary>
    /// One row of the PVP leaderboard as appended by SetPVP_Ranking and drawn by OnUpdatePVPItem.
    /// </summary>
    [SerializeField]

    public struct PVP_RANK_DATA
    {
        /// <summary>
        /// Displayed position; only the player's own panel treats 0 as "no position" and shows "-".
        /// </summary>
        public int nNo;
        /// <summary>
        /// Signed rank movement: positive shows the Up marker with this value, negative shows Down
        /// with its absolute value, zero hides both.
        /// </summary>
        public int nOldNo;
        /// <summary>
        /// Passed to GradeTable.GetGradeSpriteName to pick the grade icon.
        /// </summary>
        public int nGradeCount;

        public string strName;
        public string strRank;
        public int nPoint;
        public string country;
        /// <summary>
        /// Copied onto the row's RankingPVP_Item component rather than shown in a label.
        /// </summary>
        public int gunID;
        public int gunLV;
    }
    /// <summary>
    /// The local player's own position, grade and movement for one page, replayed into the *_MyRank
    /// methods when a page is shown from cache.
    /// </summary>
    public struct MYDATA
    {
        public int nNo;
        public int nGradeCount;
        public int nOldNo;
    }

    /// <summary>
    /// One row of the time-attack leaderboard, with fBestTime formatted by Util.GetTimeformat when
    /// drawn.
    /// </summary>
    [SerializeField]
    public struct TIMEATTACK_RANK_DATA
    {
        public int nNo;
        public int nOldNo;
        public int nGradeCount;

        public string strName;
        public float fBestTime;
        public string country;
        public int gunID;
        public int gunLV;
    }
    /// <summary>
    /// One row of the season-wins leaderboard, with wins formatted by Util.GetNumberFormat when
    /// drawn.
    /// </summary>
    [SerializeField]
    public struct WINS_RANK_DATA
    {
        public int nNo;
        public int nOldNo;
        public int nGradeCount;

        public string strName;
        public int wins;
        public string country;
        public int gunID;
        public int gunLV;
    }






    /// <summary>
    /// Cached by GetInstance after the first scene search.
    /// </summary>
    private static RankingUI instance;


    /// <summary>
    /// Only ever activated here, by ShowRankingReward.
    /// </summary>
    public GameObject m_RankingReward;








    /// <summary>
    /// Virtual list whose item count and row filling come from OnGetPVPItemCount and
    /// OnUpdatePVPItem.
    /// </summary>
    public CUIListView PVP_ListView;
    public GameObject PVP_RankUI;
    public GameObject PVP_RankItemPrefab;
    public UIGrid PVP_RankGrid;
    public UILabel PVP_MyLabelNo;
    public UILabel PVP_MyLabelName;
    public UILabel PVP_MyLabelRank;
    public UILabel PVP_MyLabelPoint;
    public UILabel PVP_UpdateTimeLabel;


    public UI2DSprite PVP_MyGrade;
    public UI2DSprite PVP_MyCountry;

    /// <summary>
    /// Movement markers for the player's own panel; each has a child named "Label" that receives
    /// the movement amount.
    /// </summary>
    public GameObject PVP_MyRankUP;
    public GameObject PVP_MyRankDOWN;

    /// <summary>
    /// Root of the player's own panel, hidden in Awake until PVP_MyRank is called.
    /// </summary>
    public GameObject PVP_MyRankGO;
    



    /// <summary>
    /// Refresh deadline in realtimeSinceStartup seconds is UpdateTime + UpdateCountingTime; both
    /// are static and public, so they are set from outside this class.
    /// </summary>
    public static float m_PVP_UpdateTime = 0;
    public static float m_PVP_UpdateCountingTime;
    /// <summary>
    /// Static row cache shared by every RankingUI instance; cleared right before each new request.
    /// </summary>
    private static List<PVP_RANK_DATA> m_listPVP = new List<PVP_RANK_DATA>();

    /// <summary>
    /// Forces a request on the first PVP open in the session even if the deadline has not yet
    /// passed.
    /// </summary>
    private static bool bPVPRankFirst = true;



    /// <summary>
    /// Time-attack page; its fields mirror the PVP set except that the player's own figure is a
    /// best time.
    /// </summary>
    public CUIListView TIMEATTACK_ListView;
    public GameObject TIMEATTACK_RankUI;
    public GameObject TIMEATTACK_RankItemPrefab;
    public UIGrid TIMEATTACK_RankGrid;
    public UILabel TIMEATTACK_MyLabelNo;
    public UILabel TIMEATTACK_MyLabelName;
    public UILabel TIMEATTACK_MyLabelTime;
    public UILabel TIMEATTACK_UpdateTimeLabel;


    public UI2DSprite TIMEATTACK_MyGrade;
    public UI2DSprite TIMEATTACK_MyCountry;

    public GameObject TIMEATTACK_MyRankUP;
    public GameObject TIMEATTACK_MyRankDOWN;

    public GameObject TIMEATTACK_MyRankGO;




    /// <summary>
    /// Time-attack refresh deadline, tested the same way as the PVP one.
    /// </summary>
    public static float m_TIMEATTACK_UpdateTime = 0;
    public static float m_TIMEATTACK_UpdateCountingTime;
    private static List<TIMEATTACK_RANK_DATA> m_listTIMEATTACK = new List<TIMEATTACK_RANK_DATA>();

    /// <summary>
    /// Forces the first time-attack open in the session to request data.
    /// </summary>
    private static bool bTIMEATTACKRankFirst = true;




    /// <summary>
    /// Wins page; WINS_MyLabelTime here shows the season win count, not a time.
    /// </summary>
    public CUIListView WINS_ListView;
    public GameObject WINS_RankUI;
    public GameObject WINS_RankItemPrefab;
    public UIGrid WINS_RankGrid;
    public UILabel WINS_MyLabelNo;
    public UILabel WINS_MyLabelName;
    public UILabel WINS_MyLabelTime;
    public UILabel WINS_UpdateTimeLabel;


    public UI2DSprite WINS_MyGrade;
    public UI2DSprite WINS_MyCountry;

    public GameObject WINS_MyRankUP;
    public GameObject WINS_MyRankDOWN;

    public GameObject WINS_MyRankGO;




    /// <summary>
    /// Wins refresh deadline, tested the same way as the PVP one.
    /// </summary>
    public static float m_WINS_UpdateTime = 0;
    public static float m_WINS_UpdateCountingTime;
    private static List<WINS_RANK_DATA> m_listWINS = new List<WINS_RANK_DATA>();

    /// <summary>
    /// Forces the first wins open in the session to request data.
    /// </summary>
    private static bool bWINSRankFirst = true;





    /// <summary>
    /// Page selector read modulo 3: 1 is PVP, 2 is time attack, 0 is wins. OnEnable resets it to 1,
    /// NextRanking only increments it, and PrevRanking wraps 0 to 3, so it stays at 1 or above.
    /// </summary>
    int    nNextStep = 1;
    /// <summary>
    /// Own-standing values per page, read by the Show*_RankUI cached branches; they are public
    /// static and filled from outside this class.
    /// </summary>
    static public MYDATA m_MyPVP_DATA;
    static public MYDATA m_MyTIME_DATA;
    static public MYDATA m_MyWINS_DATA;




    //-----------------------------------------------------------------
    public static RankingUI GetInstance()
    {
        // Lazily finds the scene's RankingUI; if none exists it logs an error and returns null,
        // and the search runs again on the next call.
        if (!instance)
        {
            // search
            instance = FindObjectOfType(typeof(RankingUI)) as RankingUI;
            if (!instance)
                Debug.LogError("There needs to be one active RankingUI script on a UserRequestController in your scene.");
        }

        return instance;
    }

    /// <summary>
    /// Binds each list view to its own count and fill callbacks, which must be in place before any
    /// Init or Reset on the views, and hides all three own-standing panels until data arrives.
    /// </summary>
    void Awake()
    {
        PVP_ListView.OnUpdateItem = OnUpdatePVPItem;
        PVP_ListView.OnGetItemCount = OnGetPVPItemCount;

        TIMEATTACK_ListView.OnUpdateItem = OnUpdateTIMEItem;
        TIMEATTACK_ListView.OnGetItemCount = OnGetTIMEItemCount;

        WINS_ListView.OnUpdateItem = OnUpdateWINSItem;
        WINS_ListView.OnGetItemCount = OnGetWINSItemCount;

        PVP_MyRankGO.SetActive(false);
        TIMEATTACK_MyRankGO.SetActive(false);
        WINS_MyRankGO.SetActive(false);
    }
    //-----------------------------------------------------------------


    //-----------------------------------------------------------------
    public void ShowRankingReward()
    {
        m_RankingReward.SetActive(true);
    }
    //-----------------------------------------------------------------




    //-----------------------------------------------------------------
    public override void OnEnable()
    {
        // Every time the screen is enabled it returns to the PVP page, so the last viewed page is
        // not remembered.
        base.OnEnable();

        nNextStep = 1;

        ShowPVP_RankUI(true);
        ShowTIMEATTACK_RankUI(false);
        ShowWINS_RankUI(false);
    }
    //-----------------------------------------------------------------



    //-----------------------------------------------------------------
    public void PVP_MyRank(int nNo, int nGradeCount, int nOldNo)
    {
        // Fills the player's own PVP panel. Name, rank text, point total and country come from the
        // ResouceDB and PlayData singletons; only position, grade and movement come from the
        // arguments.
        PVP_MyRankGO.SetActive(true);

        // Position 0 is shown as "-".
        if (nNo != 0)
        {
            PVP_MyLabelNo.text = nNo.ToString();
        }
        else
        {
            PVP_MyLabelNo.text = "-";
        }
        PVP_MyLabelName.text = Singleton<ResouceDB>.Instance.m_userID;

        PVP_MyLabelRank.text = RankColor.GetRankColorText(Singleton<ResouceDB>.Instance.m_rank);
        PVP_MyLabelPoint.text = Singleton<ResouceDB>.Instance.m_rankPoint.ToString();



        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(nGradeCount);
        PVP_MyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        // Both markers are cleared first so a panel reused after a move up or down does not keep a
        // stale arrow.
        PVP_MyRankUP.SetActive(false);
        PVP_MyRankDOWN.SetActive(false);
        HomeUI.UpdateCountryFlag(PVP_MyCountry, Singleton<PlayData>.Instance.nationalCode);

        // Example: nOldNo 3 shows Up with "3", nOldNo -2 shows Down with "2", and 0 leaves both
        // hidden.
        if (nOldNo != 0)
        {
            if (nOldNo > 0)
            {
                PVP_MyRankUP.SetActive(true);
                PVP_MyRankUP.transform.FindChild("Label").GetComponent<UILabel>().text = nOldNo.ToString();
            }
            else
            {
                PVP_MyRankDOWN.SetActive(true);
                PVP_MyRankDOWN.transform.FindChild("Label").GetComponent<UILabel>().text = (-nOldNo).ToString();
            }
        }
    }
    //-----------------------------------------------------------------


    //-----------------------------------------------------------------
    void Update()
    {
        // Each frame, rewrites only the countdown label of the visible page. Example: UpdateTime
        // 100, CountingTime 600, realtimeSinceStartup 650 leaves 50 seconds, formatted by
        // Util.TimeFormat; at 701 the label reads "Update Now!".
        if (nNextStep % 3 == 0)
        {
            if (m_WINS_UpdateTime + m_WINS_UpdateCountingTime < Time.realtimeSinceStartup)
            {
                WINS_UpdateTimeLabel.text = "Update Now!";
            }
            else
            {
                TimeSpan time = TimeSpan.FromSeconds(m_WINS_UpdateTime + m_WINS_UpdateCountingTime - Time.realtimeSinceStartup);

                WINS_UpdateTimeLabel.text = Singleton<Util>.Instance.TimeFormat(time, true);
            }
        }
        else if (nNextStep % 3 == 1)
        {
            if (m_PVP_UpdateTime + m_PVP_UpdateCountingTime < Time.realtimeSinceStartup)
            {
                PVP_UpdateTimeLabel.text = "Update Now!";
            }
            else
            {
                TimeSpan time = TimeSpan.FromSeconds(m_PVP_UpdateTime + m_PVP_UpdateCountingTime - Time.realtimeSinceStartup);
                
 
                PVP_UpdateTimeLabel.text = Singleton<Util>.Instance.TimeFormat(time, true);
            }
        }
        else if (nNextStep % 3 == 2)
        {
            if (m_TIMEATTACK_UpdateTime + m_TIMEATTACK_UpdateCountingTime < Time.realtimeSinceStartup)
            {
                TIMEATTACK_UpdateTimeLabel.text = "Update Now!";
            }
            else
            {
                TimeSpan time = TimeSpan.FromSeconds(m_TIMEATTACK_UpdateTime + m_TIMEATTACK_UpdateCountingTime - Time.realtimeSinceStartup);

   
                TIMEATTACK_UpdateTimeLabel.text = Singleton<Util>.Instance.TimeFormat(time, true);
            }
        }

    
    }
    //-----------------------------------------------------------------







    //-----------------------------------------------------------------

    public void ShowPVP_RankUI(bool bFlag)
    {
        // Showing a page either fetches or redraws from cache; hiding it only deactivates the
        // root.
        PVP_RankUI.SetActive(bFlag);

        if (bFlag == true)
        {



            // Stale or first open: the cache is emptied and a request for page 0 is sent; the list
            // view and own panel are not touched in this branch.
            if (m_PVP_UpdateTime + m_PVP_UpdateCountingTime < Time.realtimeSinceStartup || bPVPRankFirst == true)
            {

                bPVPRankFirst = false;
                m_listPVP.Clear();
                UserRequestController.GetInstance().RankList(0);


            }
            else
            {
                // Cached open: Init and then Reset on the list view redraw the stored rows through
                // the callbacks, and the own panel is refilled from m_MyPVP_DATA.
                PVP_ListView.Init();
                PVP_MyRank(m_MyPVP_DATA.nNo, m_MyPVP_DATA.nGradeCount, m_MyPVP_DATA.nOldNo);


                PVP_ListView.Reset();
            }


        }
        else
        {

            


        }
    }

    /// <summary>
    /// Appends one PVP row to the static cache; order of calls becomes display order, and nothing
    /// here refreshes the list view or removes duplicates.
    /// </summary>
    public void SetPVP_Ranking(int nNo, string strName, string strRank, int nPoint, int nGradeCount, int nOldNo, string country, int _gunID, int _gunLV)
    {
        PVP_RANK_DATA Data;
        Data.nNo = nNo;
        Data.strName = strName;

        Data.strRank = strRank;
        Data.nPoint = nPoint;

        Data.nGradeCount = nGradeCount;
        Data.nOldNo = nOldNo;
        Data.country = country;

        Data.gunID = _gunID;
        Data.gunLV = _gunLV;

        m_listPVP.Add(Data);


    }

    /// <summary>
    /// Fills a pooled row object for list position index, so every child must be reset explicitly
    /// to avoid leftovers from the previous row it showed.
    /// </summary>
    public void OnUpdatePVPItem(int index, GameObject go)
    {
        Color color = Color.white;
        // A row whose name equals the local user ID is drawn in yellow; all other rows are reset
        // to white.
        if (Singleton<ResouceDB>.Instance.m_userID.Equals(m_listPVP[index].strName))
        {
            color = Color.yellow;
        }

        go.transform.FindChild("LabelNo").GetComponent<UILabel>().text = m_listPVP[index].nNo.ToString();
        go.transform.FindChild("LabelNo").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelName").GetComponent<UILabel>().text = m_listPVP[index].strName;
        go.transform.FindChild("LabelName").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelRank").GetComponent<UILabel>().text = RankColor.GetRankColorText(m_listPVP[index].strRank);
        go.transform.FindChild("LabelRank").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelPoint").GetComponent<UILabel>().text = m_listPVP[index].nPoint.ToString();
        go.transform.FindChild("LabelPoint").GetComponent<UILabel>().color = color;

        // The row prefab must carry a RankingPVP_Item component; gun data is stored on it rather
        // than displayed here.
        go.transform.GetComponent<RankingPVP_Item>().gunID = m_listPVP[index].gunID;
        go.transform.GetComponent<RankingPVP_Item>().gunLV = m_listPVP[index].gunLV;





        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(m_listPVP[index].nGradeCount);
        // Grade sprite is loaded from the path Image/Grade/<name> given by GradeTable.
        go.transform.FindChild("Grade").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        HomeUI.UpdateCountryFlag(go.transform.FindChild("CountrySprite").GetComponent<UI2DSprite>(), m_listPVP[index].country);


        // Same sign rule as the own panel, but here both markers are set in every branch because
        // the row object is reused.
        if (m_listPVP[index].nOldNo != 0)
        {
            if (m_listPVP[index].nOldNo > 0)
            {
                go.transform.FindChild("Up").gameObject.SetActive(true);
                go.transform.FindChild("Down").gameObject.SetActive(false);


                go.transform.FindChild("Up").transform.FindChild("Label").GetComponent<UILabel>().text = m_listPVP[index].nOldNo.ToString();

            }
            else
            {
                go.transform.FindChild("Up").gameObject.SetActive(false);
                go.transform.FindChild("Down").gameObject.SetActive(true);

                go.transform.FindChild("Down").transform.FindChild("Label").GetComponent<UILabel>().text = (-m_listPVP[index].nOldNo).ToString();
            }

        }
        else
        {
            go.transform.FindChild("Up").gameObject.SetActive(false);
            go.transform.FindChild("Down").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Item count read by the list view; it equals the number of SetPVP_Ranking calls since the
    /// last clear.
    /// </summary>
    private int OnGetPVPItemCount()
    {
        return m_listPVP.Count;
    }



    /// <summary>
    /// Time-attack version of the own panel; the time shown comes from TimeAttack.bestTotalTime,
    /// not from the arguments.
    /// </summary>
    public void TIMEATTACK_MyRank(int nNo, int nGradeCount, int nOldNo)
    {
        TIMEATTACK_MyRankGO.SetActive(true);


        if (nNo != 0)
        {
            TIMEATTACK_MyLabelNo.text = nNo.ToString();
        }
        else
        {
            TIMEATTACK_MyLabelNo.text = "-";
        }
        TIMEATTACK_MyLabelName.text = Singleton<ResouceDB>.Instance.m_userID;



        TIMEATTACK_MyLabelTime.text = Singleton<Util>.Instance.GetTimeformat(Singleton<TimeAttack>.Instance.bestTotalTime);

        

        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(nGradeCount);
        TIMEATTACK_MyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        // Markers are cleared before applying the sign of nOldNo, as in PVP_MyRank.
        TIMEATTACK_MyRankUP.SetActive(false);
        TIMEATTACK_MyRankDOWN.SetActive(false);
        HomeUI.UpdateCountryFlag(TIMEATTACK_MyCountry, Singleton<PlayData>.Instance.nationalCode);

        if (nOldNo != 0)
        {
            if (nOldNo > 0)
            {
                TIMEATTACK_MyRankUP.SetActive(true);
                TIMEATTACK_MyRankUP.transform.FindChild("Label").GetComponent<UILabel>().text = nOldNo.ToString();
            }
            else
            {
                TIMEATTACK_MyRankDOWN.SetActive(true);
                TIMEATTACK_MyRankDOWN.transform.FindChild("Label").GetComponent<UILabel>().text = (-nOldNo).ToString();
            }
        }



    }





    /// <summary>
    /// Same fetch-or-redraw choice as ShowPVP_RankUI, using the time-attack deadline, cache and
    /// request index 1.
    /// </summary>
    public void ShowTIMEATTACK_RankUI(bool bFlag)
    {
        TIMEATTACK_RankUI.SetActive(bFlag);

        if (bFlag == true)
        {

            if (m_TIMEATTACK_UpdateTime + m_TIMEATTACK_UpdateCountingTime < Time.realtimeSinceStartup || bTIMEATTACKRankFirst == true)
            {

                bTIMEATTACKRankFirst = false;
                m_listTIMEATTACK.Clear();
                UserRequestController.GetInstance().RankList(1);


            
            }
            else
            {
                // Cached branch replays m_MyTIME_DATA into the own panel between Init and Reset.
                TIMEATTACK_ListView.Init();
                TIMEATTACK_MyRank(m_MyTIME_DATA.nNo, m_MyTIME_DATA.nGradeCount, m_MyTIME_DATA.nOldNo);

                
                TIMEATTACK_ListView.Reset();
            }


        }
        else
        {



        }
    }

    /// <summary>
    /// Appends one time-attack row to the static cache; the list view only sees it on its next
    /// redraw.
    /// </summary>
    public void SetTIMEATTACK_Ranking(int nNo, string strName, float fBestTime, int nGradeCount, int nOldNo, string country, int _gunID, int _gunLV)
    {


        TIMEATTACK_RANK_DATA Data;
        Data.nNo = nNo;
        Data.strName = strName;

        Data.fBestTime = fBestTime;
     
        Data.nGradeCount = nGradeCount;
        Data.nOldNo = nOldNo;
        Data.country = country;

        Data.gunID = _gunID;
        Data.gunLV = _gunLV;

        m_listTIMEATTACK.Add(Data);
    

    }

    /// <summary>
    /// Fills a reused time-attack row; the same prefab component RankingPVP_Item receives the gun
    /// data.
    /// </summary>
    public void OnUpdateTIMEItem(int index, GameObject go)
    {
        Color color = Color.white;
        if (Singleton<ResouceDB>.Instance.m_userID.Equals(m_listTIMEATTACK[index].strName))
        {
            color = Color.yellow;
        }


        go.transform.FindChild("LabelNo").GetComponent<UILabel>().text = m_listTIMEATTACK[index].nNo.ToString();
        go.transform.FindChild("LabelNo").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelName").GetComponent<UILabel>().text = m_listTIMEATTACK[index].strName;
        go.transform.FindChild("LabelName").GetComponent<UILabel>().color = color;

        // Best time is passed through Util.GetTimeformat, the same formatter as the own panel's
        // time.
        go.transform.FindChild("LabelTime").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetTimeformat(m_listTIMEATTACK[index].fBestTime);
        go.transform.FindChild("LabelTime").GetComponent<UILabel>().color = color;

        go.transform.GetComponent<RankingPVP_Item>().gunID = m_listTIMEATTACK[index].gunID;
        go.transform.GetComponent<RankingPVP_Item>().gunLV = m_listTIMEATTACK[index].gunLV;




        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(m_listTIMEATTACK[index].nGradeCount);
        go.transform.FindChild("Grade").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        HomeUI.UpdateCountryFlag(go.transform.FindChild("CountrySprite").GetComponent<UI2DSprite>(), m_listTIMEATTACK[index].country);


        // Movement markers follow the sign of nOldNo, and both are set in each branch.
        if (m_listTIMEATTACK[index].nOldNo != 0)
        {
            if (m_listTIMEATTACK[index].nOldNo > 0)
            {
                go.transform.FindChild("Up").gameObject.SetActive(true);
                go.transform.FindChild("Down").gameObject.SetActive(false);


                go.transform.FindChild("Up").transform.FindChild("Label").GetComponent<UILabel>().text = m_listTIMEATTACK[index].nOldNo.ToString();

            }
            else
            {
                go.transform.FindChild("Up").gameObject.SetActive(false);
                go.transform.FindChild("Down").gameObject.SetActive(true);

                go.transform.FindChild("Down").transform.FindChild("Label").GetComponent<UILabel>().text = (-m_listTIMEATTACK[index].nOldNo).ToString();
            }

        }
        else
        {
            go.transform.FindChild("Up").gameObject.SetActive(false);
            go.transform.FindChild("Down").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Row count for the time-attack list view.
    /// </summary>
    private int OnGetTIMEItemCount()
    {
        return m_listTIMEATTACK.Count;
    }







    /// <summary>
    /// Wins version of the own panel; the count shown is ResouceDB.m_seasonWins, not an argument.
    /// </summary>
    public void WINS_MyRank(int nNo, int nGradeCount, int nOldNo)
    {
        WINS_MyRankGO.SetActive(true);


        if (nNo != 0)
        {
            WINS_MyLabelNo.text = nNo.ToString();
        }
        else
        {
            WINS_MyLabelNo.text = "-";
        }
        WINS_MyLabelName.text = Singleton<ResouceDB>.Instance.m_userID;



        WINS_MyLabelTime.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ResouceDB>.Instance.m_seasonWins);



        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(nGradeCount);
        WINS_MyGrade.sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        // Markers are cleared before applying the sign of nOldNo.
        WINS_MyRankUP.SetActive(false);
        WINS_MyRankDOWN.SetActive(false);
        HomeUI.UpdateCountryFlag(WINS_MyCountry, Singleton<PlayData>.Instance.nationalCode);

        if (nOldNo != 0)
        {
            if (nOldNo > 0)
            {
                WINS_MyRankUP.SetActive(true);
                WINS_MyRankUP.transform.FindChild("Label").GetComponent<UILabel>().text = nOldNo.ToString();
            }
            else
            {
                WINS_MyRankDOWN.SetActive(true);
                WINS_MyRankDOWN.transform.FindChild("Label").GetComponent<UILabel>().text = (-nOldNo).ToString();
            }
        }
    }





    /// <summary>
    /// Same fetch-or-redraw choice as ShowPVP_RankUI, using the wins deadline, cache and request
    /// index 2.
    /// </summary>
    public void ShowWINS_RankUI(bool bFlag)
    {
        WINS_RankUI.SetActive(bFlag);

        if (bFlag == true)
        {

            if (m_WINS_UpdateTime + m_WINS_UpdateCountingTime < Time.realtimeSinceStartup || bWINSRankFirst == true)
            {

                bWINSRankFirst = false;
                m_listWINS.Clear();
                UserRequestController.GetInstance().RankList(2);

                


            }
            else
            {
                // Cached branch replays m_MyWINS_DATA into the own panel between Init and Reset.
                WINS_ListView.Init();
                WINS_MyRank(m_MyWINS_DATA.nNo, m_MyWINS_DATA.nGradeCount, m_MyWINS_DATA.nOldNo);


                WINS_ListView.Reset();
            }
         

        }
        else
        {

   

        }
    }

    /// <summary>
    /// Appends one wins row to the static cache.
    /// </summary>
    public void SetWINS_Ranking(int nNo, string strName, int wins, int nGradeCount, int nOldNo, string country, int _gunID, int _gunLV)
    {


        WINS_RANK_DATA Data;
        Data.nNo = nNo;
        Data.strName = strName;

        Data.wins = wins;

        Data.nGradeCount = nGradeCount;
        Data.nOldNo = nOldNo;
        Data.country = country;

        Data.gunID = _gunID;
        Data.gunLV = _gunLV;

        m_listWINS.Add(Data);


    }

    /// <summary>
    /// Fills a reused wins row; the win count goes to the child "LabelWins" through
    /// Util.GetNumberFormat.
    /// </summary>
    public void OnUpdateWINSItem(int index, GameObject go)
    {
        Color color = Color.white;
        // The local player's row is highlighted in yellow, the rest are white.
        if (Singleton<ResouceDB>.Instance.m_userID.Equals(m_listWINS[index].strName))
        {
            color = Color.yellow;
        }


        go.transform.FindChild("LabelNo").GetComponent<UILabel>().text = m_listWINS[index].nNo.ToString();
        go.transform.FindChild("LabelNo").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelName").GetComponent<UILabel>().text = m_listWINS[index].strName;
        go.transform.FindChild("LabelName").GetComponent<UILabel>().color = color;

        go.transform.FindChild("LabelWins").GetComponent<UILabel>().text = Singleton<Util>.Instance.GetNumberFormat(m_listWINS[index].wins);
        go.transform.FindChild("LabelWins").GetComponent<UILabel>().color = color;

        go.transform.GetComponent<RankingPVP_Item>().gunID = m_listWINS[index].gunID;
        go.transform.GetComponent<RankingPVP_Item>().gunLV = m_listWINS[index].gunLV;




        string GradeName = Singleton<GradeTable>.Instance.GetGradeSpriteName(m_listWINS[index].nGradeCount);
        go.transform.FindChild("Grade").GetComponent<UI2DSprite>().sprite2D = PrefabCacheMng.InstantiateSprite(string.Format("Image/Grade/{0}", GradeName), GradeName);

        HomeUI.UpdateCountryFlag(go.transform.FindChild("CountrySprite").GetComponent<UI2DSprite>(), m_listWINS[index].country);


        // Movement markers follow the sign of nOldNo, and both are set in each branch.
        if (m_listWINS[index].nOldNo != 0)
        {
            if (m_listWINS[index].nOldNo > 0)
            {
                go.transform.FindChild("Up").gameObject.SetActive(true);
                go.transform.FindChild("Down").gameObject.SetActive(false);


                go.transform.FindChild("Up").transform.FindChild("Label").GetComponent<UILabel>().text = m_listWINS[index].nOldNo.ToString();

            }
            else
            {
                go.transform.FindChild("Up").gameObject.SetActive(false);
                go.transform.FindChild("Down").gameObject.SetActive(true);

                go.transform.FindChild("Down").transform.FindChild("Label").GetComponent<UILabel>().text = (-m_listWINS[index].nOldNo).ToString();
            }

        }
        else
        {
            go.transform.FindChild("Up").gameObject.SetActive(false);
            go.transform.FindChild("Down").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Row count for the wins list view.
    /// </summary>
    private int OnGetWINSItemCount()
    {
        return m_listWINS.Count;
    }
    //-----------------------------------------------------------------




    //-----------------------------------------------------------------
    public void PrevRanking()
    {
        // Steps back one page, wrapping to wins. Example: 1 becomes 0, which is reset to 3, so 3 %
        // 3 == 0 shows wins; then 2 shows time attack and 1 shows PVP.
        nNextStep--;

        if (nNextStep == 0)
        {
            nNextStep = 3;
        }

        



        // All three pages are shown or hidden on each step, so exactly one stays active and only
        // that one may trigger a request.
        if (nNextStep % 3 == 0)
        {
            ShowPVP_RankUI(false);
            ShowTIMEATTACK_RankUI(false);

            ShowWINS_RankUI(true);

        }
        else if (nNextStep % 3 == 1)
        {
            ShowPVP_RankUI(true);
            ShowTIMEATTACK_RankUI(false);

            ShowWINS_RankUI(false);

        }
        else if (nNextStep % 3 == 2)
        {
            ShowPVP_RankUI(false);
            ShowTIMEATTACK_RankUI(true);

            ShowWINS_RankUI(false);

        }
    }
    
    public void NextRanking()
    {
        // Steps forward without wrapping. Example: 3 becomes 4, and 4 % 3 == 1 returns to PVP.
        nNextStep++;

        if (nNextStep % 3 == 0)
        {
            ShowPVP_RankUI(false);
            ShowTIMEATTACK_RankUI(false);

            ShowWINS_RankUI(true);

        }
        else if (nNextStep % 3 == 1)
        {
            ShowPVP_RankUI(true);
            ShowTIMEATTACK_RankUI(false);

            ShowWINS_RankUI(false);

        }
        else if (nNextStep % 3 == 2)
        {
            ShowPVP_RankUI(false);
            ShowTIMEATTACK_RankUI(true);

            ShowWINS_RankUI(false);

        }
    }
    //-----------------------------------------------------------------




    //-----------------------------------------------------------------
    public void OnClose()
    {
        // Closing goes back through MainUI to its PVP screen.
        MainUI.GetInstance().GoParent(MainUI.UITYPE.PVP);
    }
    //-----------------------------------------------------------------









}
