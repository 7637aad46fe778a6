/*
 * Stat allocation screen for four stats: the player spreads remaining points over Status_Item rows
 * and confirms them with one request, or pays gold to reset. Pending additions live in addList and
 * in the static remainStat, which the rows read to decide whether their plus buttons are usable.
 * When UpdateFlag.statusUpdate is set, LateUpdate reloads the points, clears the pending additions
 * and clears the flag.
 */
using UnityEngine;

public class StatusUI : UiBase
{
    /// <summary>
    /// Static so that Status_Item can read it. It counts the points still unspent after the pending
    /// additions.
    /// </summary>
    public static int remainStat;

    public Status_Item[] statusList;
    public UILabel totalName;
    public UILabel totalCount;
    public UILabel resetCost;
    public int[] addList = new int[4];
    public UIButton okBtn;

    void OnEnable()
    {
        resetCost.text = Singleton<Util>.Instance.GetNumberFormat(Singleton<ConstData>.Instance.Status_Reset_Cost);
        totalName.text = Singleton<StringMng>.Instance.Get(1042);
        base.OnEnable();
        Init();
    }

    void Init()
    {
        Reset();
        
        for (int i = 0; i < 4; i++)
            statusList[i].Init(i, gameObject);
    }

    public void SendStatusReset()
    {
        // The reset prompt appears only when IsInitPoint is false, and its yes answer calls
        // OnResetOK by name.
        if (!Singleton<StatusMng>.Instance.IsInitPoint())
            GameMng.GetInstance().ShowMessageBoxResourceYesNo(Singleton<StringMng>.Instance.Get(1082),
                MessageBoxResource.TYPE.GOLD, Singleton<ConstData>.Instance.Status_Reset_Cost,
                gameObject, "OnResetOK");
    }

    public void OnResetOK()
    {
        UserRequestController.GetInstance().StatReset();
    }

    void Reset()
    {
        // Reset discards pending additions: remainStat is reloaded from StatusMng and addList is
        // zeroed before each row refreshes.
        remainStat = Singleton<StatusMng>.Instance.remainPoint;
        SetRemainLabel();

        for (int i = 0; i < 4; i++)
        {
            addList[i] = 0;
            statusList[i].Refresh();
        }

        SetBtnState();
    }

    public void OnOkButton()
    {
        if (IsChange())
            UserRequestController.GetInstance().StatSend(addList[0], addList[1], addList[2], addList[3]);
    }

    void SetRemainLabel()
    {
        totalCount.text = remainStat.ToString();
    }

    public void OnClose()
    {
        MainUI.GetInstance().GoParent(MainUI.UITYPE.HOME);
    }

    public void AddStat(int index)
    {
        // A change to remainStat alters every row's plus-button state, so all rows are refreshed,
        // not only the one at index.
        remainStat--;
        SetRemainLabel();
        addList[index]++;

        RefreshBtns();
    }
    public void SubStat(int index)
    {
        remainStat++;
        SetRemainLabel();
        addList[index]--;

        RefreshBtns();
    }

    void RefreshBtns()
    {
        for (int i = 0; i < 4; i++)
            statusList[i].RefrehsBtn();

        SetBtnState();
    }

    void SetBtnState()
    {
        if (IsChange())
            okBtn.isEnabled = true;

        else
            okBtn.isEnabled = false;
    }

    bool IsChange()
    {
        // True if any stat has at least one pending point. Both the OK button state and OnOkButton
        // depend on this.
        bool change = false;

        for (int i = 0; i < 4; i++)
        {
            if (addList[i] > 0)
            {
                change = true;
                break;
            }
        }

        return change;
    }

    void LateUpdate()
    {
        if (Singleton<UpdateFlag>.Instance.statusUpdate)
        {
            Reset();

            Singleton<UpdateFlag>.Instance.StatusUpdate(false);
        }
    }
}
