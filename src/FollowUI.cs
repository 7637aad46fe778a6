using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

// Token: 0x020006E9 RID: 1769
public class FollowUI : MonoBehaviour
{
	// Token: 0x04003436 RID: 13366
	private static FollowUI instance;

	// Token: 0x04003437 RID: 13367
	public GameObject followItem;

	// Token: 0x04003438 RID: 13368
	public UIButton deleteBtn;

	// Token: 0x04003439 RID: 13369
	public UIButton fightBtn;

	// Token: 0x0400343A RID: 13370
	public UIInput m_Input;

	// Token: 0x0400343B RID: 13371
	public UILabel followCount;

	// Token: 0x0400343C RID: 13372
	public UIGrid grid;

	// Token: 0x0400343D RID: 13373
	public UIScrollView scrollView;

	// Token: 0x0400343E RID: 13374
	private Dictionary<string, GameObject> gridList = new Dictionary<string, GameObject>();

	// Token: 0x0400343F RID: 13375
	private FollowTable.FollowData selectFollow;

	// Token: 0x04003440 RID: 13376
	private string fName = string.Empty;

	// Token: 0x060026E8 RID: 9960 RVA: 0x001822A0 File Offset: 0x001804A0
	public static FollowUI GetInstance()
	{
		// The found instance is cached; a null result is logged and returned as is, so callers
		// must handle null.
		if (!instance)
		{
			instance = (FollowUI)UnityEngine.Object.FindObjectOfType(typeof(FollowUI));
			if (!instance)
			{
				Debug.LogError("There needs to be one active FollowUI script on a FollowUI in your scene.");
			}
		}
		return instance;
	}

	// Token: 0x060026E9 RID: 9961 RVA: 0x001822E7 File Offset: 0x001804E7
	private void OnEnable()
	{
		// The search box is cleared each time the screen opens, so an old query never carries
		// over.
		this.m_Input.value = string.Empty;
		base.StartCoroutine(this.GridRefresh());
	}

	// Token: 0x060026EA RID: 9962 RVA: 0x00182308 File Offset: 0x00180508
	private void ClearList()
	{
		foreach (KeyValuePair<string, GameObject> keyValuePair in this.gridList)
		{
			UnityEngine.Object.Destroy(keyValuePair.Value.gameObject);
		}
		this.gridList.Clear();
	}

	// Token: 0x060026EB RID: 9963 RVA: 0x00182380 File Offset: 0x00180580
	private void Refresh()
	{
		// Selection is dropped before the rows are rebuilt, because the old selected row is about
		// to be destroyed and OnSelectItem would look it up by name.
		this.selectFollow = null;
		this.BtnState(false);
		this.ClearList();
		this.followCount.text = string.Format("{0}/{1}", Singleton<FollowTable>.Instance.followList.Count, Singleton<ConstData>.Instance.Follow_Max);
		int num = 1;
		foreach (KeyValuePair<string, FollowTable.FollowData> keyValuePair in Singleton<FollowTable>.Instance.followList)
		{
			GameObject gameObject = NGUITools.AddChild(this.grid.gameObject, this.followItem);
			// Rows are named with three zero-padded digits, such as 001, 002 and 010, so that
			// sorting by name keeps the list order up to 999 entries.
			gameObject.name = string.Format("{0:d3}", num);
			gameObject.GetComponent<Follow_Item>().Init(num, base.gameObject, keyValuePair.Value);
			// Rows are keyed by friend name, so two friends with the same name would throw on Add.
			this.gridList.Add(keyValuePair.Value.name, gameObject);
			num++;
		}
		base.StartCoroutine(this.GridRefresh());
	}

	// Token: 0x060026EC RID: 9964 RVA: 0x001824A0 File Offset: 0x001806A0
	private IEnumerator GridRefresh()
	{
		this.grid.repositionNow = true;
		// Waiting until the end of the frame lets the grid reposition before the panel and scroll
		// view measure their bounds.
		yield return new WaitForEndOfFrame();
		this.scrollView.gameObject.GetComponent<UIPanel>().Update();
		this.scrollView.ResetPosition();
		yield break;
	}

	// Token: 0x060026ED RID: 9965 RVA: 0x001824C4 File Offset: 0x001806C4
	public void OnSelectItem(FollowTable.FollowData _selectData)
	{
		if (this.selectFollow != null)
		{
			// The previous row is looked up by name, so it must still exist in gridList, which
			// Refresh keeps true by clearing selectFollow.
			this.gridList[this.selectFollow.name].GetComponent<Follow_Item>().SelectState(false);
		}
		this.selectFollow = _selectData;
		this.BtnState(true);
	}

	// Token: 0x060026EE RID: 9966 RVA: 0x001824BB File Offset: 0x001806BB
	private void BtnState(bool enable)
	{
		this.deleteBtn.isEnabled = enable;
		this.fightBtn.isEnabled = enable;
	}

	// Token: 0x060026EF RID: 9967 RVA: 0x001824FD File Offset: 0x001806FD
	public void OnDelete()
	{
		if (this.selectFollow != null)
		{
			// DeleteFollow runs by name as the Yes callback of the message box, so renaming it
			// breaks the confirm dialog.
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1063, new object[]
			{
				this.selectFollow.name
			}), base.gameObject, "DeleteFollow");
		}
	}

	// Token: 0x060026F0 RID: 9968 RVA: 0x0018253C File Offset: 0x0018073C
	private void DeleteFollow()
	{
		base.StartCoroutine(this.Co_DeleteFollow());
	}

	// Token: 0x060026F1 RID: 9969 RVA: 0x0018254B File Offset: 0x0018074B
	private IEnumerator Co_DeleteFollow()
	{
		// The half second delay lets the message box close before the delete request starts.
		yield return new WaitForSeconds(0.5f);
		Singleton<FollowTable>.Instance.DeleteFollow(this.selectFollow.uid);
		yield break;
	}

	// Token: 0x060026F2 RID: 9970 RVA: 0x0007C011 File Offset: 0x0007A211
	public void OnShare()
	{
		Singleton<ShareApp>.Instance.shareText();
	}

	// Token: 0x060026F3 RID: 9971 RVA: 0x00182568 File Offset: 0x00180768
	public void OnFight()
	{
		if (this.selectFollow != null)
		{
			// A match needs at least PVP_ConsumePoint action points; otherwise the resource
			// shortage message for the BULLET shop type is shown.
			if (Singleton<ResouceDB>.Instance.m_actionPointCur < Singleton<ConstData>.Instance.PVP_ConsumePoint)
			{
				ResourceChkMng.GetInstance().ShowMessage(ShopTable.Shop_Type.BULLET);
			}
			else
			{
				FollowRequestController.GetInstance().FollowBattleLobby(this.selectFollow.uid);
				Singleton<FollowTable>.Instance.SetMatchFollow(this.selectFollow);
			}
		}
	}

	// Token: 0x060026F4 RID: 9972 RVA: 0x001825D0 File Offset: 0x001807D0
	public void OnFind()
	{
		// A search name must be 2 to 10 characters long, and it must not be an existing friend or
		// the player's own ID.
		if (this.m_Input.value.Length < 2)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1014, new object[]
			{
				2
			}));
		}
		else if (this.m_Input.value.Length > 10)
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1015, new object[]
			{
				10
			}));
		}
		else if (Singleton<FollowTable>.Instance.HaveFriend(this.m_Input.value))
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1068, new object[]
			{
				this.m_Input.value
			}));
		}
		else if (Singleton<ResouceDB>.Instance.m_userID.Equals(this.m_Input.value))
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1069, new object[0]));
		}
		else
		{
			FollowRequestController.GetInstance().FollowSend(this.m_Input.value, true);
		}
	}

	// Token: 0x060026F5 RID: 9973 RVA: 0x001826DA File Offset: 0x001808DA
	public void CheckFollow(string _fName)
	{
		this.fName = _fName;
		GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1065, new object[]
		{
			this.fName
		}), base.gameObject, "SendMakeFollow");
	}

	// Token: 0x060026F6 RID: 9974 RVA: 0x00182715 File Offset: 0x00180915
	private void SendMakeFollow()
	{
		FollowRequestController.GetInstance().FollowSend(this.fName, false);
	}

	// Token: 0x060026F7 RID: 9975 RVA: 0x0018272D File Offset: 0x0018092D
	private void LateUpdate()
	{
		// The list is rebuilt in LateUpdate when the shared flag is set, and the flag is then
		// cleared so it rebuilds only once per change.
		if (Singleton<UpdateFlag>.Instance.followUpdate)
		{
			this.Refresh();
			Singleton<UpdateFlag>.Instance.FollowUpdate(false);
		}
	}
}
