/*
 * One stat row: shows the stat's total as a percentage, keeps a local count of points added in
 * this session, and reports each change to the parent StatusUI. Its plus and minus buttons are
 * enabled from the shared remaining points, Status_Max and its own additions.
 */
using UnityEngine;

public class Status_Item : MonoBehaviour
{
    public UILabel name;
    public UILabel count;

    public UIButton btnPlus;
    public UIButton btnSub;

    int statusIndex;
    int addCount;
    GameObject parent;

    public void Init(int _statusIndex, GameObject _parents)
    {
        parent = _parents;
        statusIndex = _statusIndex;
        name.text = Singleton<StringMng>.Instance.Get(1038+statusIndex);

        Refresh();
    }

    void SetCount()
    {
        // Each point is worth 0.5 percent. For example, a stored value of 3 plus 2 added gives 5,
        // shown as "2.5%".
        count.text = string.Format("{0:f1}%", SumCount() * 0.5f);
    }

    int SumCount()
    {
        return addCount + Singleton<StatusMng>.Instance.statusValue[statusIndex];
    }

    void BtnPlusEnable()
    {
        if (AddAble())
            btnPlus.isEnabled = true;

        else
            btnPlus.isEnabled = false;
    }

    bool AddAble()
    {
        // Adding needs a point left and a total still below Status_Max. A total equal to
        // Status_Max blocks it.
        if (StatusUI.remainStat > 0
            && SumCount() < Singleton<ConstData>.Instance.Status_Max)
            return true;

        return false;
    }

    bool SubAble()
    {
        // Only points added in this session can be removed, so the minus button cannot take the
        // total below the value from StatusMng.
        if (addCount > 0)
            return true;

        return false;
    }

    void BtnSubEnable()
    {
        if (SubAble())
            btnSub.isEnabled = true;

        else
            btnSub.isEnabled = false;
    }

    public void Refresh()
    {
        addCount = 0;
        SetCount();
        RefrehsBtn();
    }

    public void RefrehsBtn()
    {
        BtnSubEnable();
        BtnPlusEnable();
    }

    public void OnPlusButton()
    {
        if (AddAble())
        {
            addCount++;
            SetCount();
            // The parent is looked up by component on each press. AddStat updates remainStat and
            // refreshes all rows, this one included.
            parent.GetComponent<StatusUI>().AddStat(statusIndex);
        }
    }

    public void OnSubButton()
    {
        if (SubAble())
        {
            addCount--;
            SetCount();
            parent.GetComponent<StatusUI>().SubStat(statusIndex);
        }
    }
}
