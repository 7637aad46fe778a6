/*
 * Shows the follow list. When LateUpdate sees UpdateFlag.followUpdate set, it rebuilds one row per
 * FollowTable entry, and clicking a row stores that follow and enables the delete and fight
 * buttons. Delete and follow requests go through yes/no message boxes whose answers call back
 * DeleteFollow or SendMakeFollow by method name. Searching checks the typed name before passing it
 * to FollowRequestController.FollowSend. After each rebuild, a coroutine repositions the grid and
 * resets the scroll view at frame end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class FollowUI : MonoBehaviour
{
	private static FollowUI instance;

	public GameObject followItem;

	public UIButton deleteBtn;

	public UIButton fightBtn;

	public UIInput m_Input;

	public UILabel followCount;

	public UIGrid grid;

	public UIScrollView scrollView;

	/// <summary>
	/// Maps each follow name to its row object, so a later selection can clear the old row's
	/// highlight; only Refresh fills it and only ClearList empties it.
	/// </summary>
	private Dictionary<string, GameObject> gridList = new Dictionary<string, GameObject>();

	private FollowTable.FollowData selectFollow;

	private string fName = string.Empty;

	public static FollowUI GetInstance()
	{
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

	private void OnEnable()
	{
		this.m_Input.value = string.Empty;
		base.StartCoroutine(this.GridRefresh());
	}

	private void ClearList()
	{
		foreach (KeyValuePair<string, GameObject> keyValuePair in this.gridList)
		{
			UnityEngine.Object.Destroy(keyValuePair.Value.gameObject);
		}
		this.gridList.Clear();
	}

	private void Refresh()
	{
		// Clears the selection before rebuilding, so the delete and fight buttons stay off until a
		// new row is picked.
		this.selectFollow = null;
		this.BtnState(false);
		this.ClearList();
		this.followCount.text = string.Format("{0}/{1}", Singleton<FollowTable>.Instance.followList.Count, Singleton<ConstData>.Instance.Follow_Max);
		int rowNo = 1;
		foreach (KeyValuePair<string, FollowTable.FollowData> keyValuePair in Singleton<FollowTable>.Instance.followList)
		{
			GameObject row = NGUITools.AddChild(this.grid.gameObject, this.followItem);
			// Zero-padded names keep text order equal to row order: row 7 becomes "007" and sorts
			// before "010".
			row.name = string.Format("{0:d3}", rowNo);
			row.GetComponent<Follow_Item>().Init(rowNo, base.gameObject, keyValuePair.Value);
			// Dictionary.Add throws if two follows share a name.
			this.gridList.Add(keyValuePair.Value.name, row);
			rowNo++;
		}
		base.StartCoroutine(this.GridRefresh());
	}

	private IEnumerator GridRefresh()
	{
		this.grid.repositionNow = true;
		// Waiting until frame end lets the grid reposition before the panel is updated and the
		// scroll view is reset.
		yield return new WaitForEndOfFrame();
		this.scrollView.gameObject.GetComponent<UIPanel>().Update();
		this.scrollView.ResetPosition();
		yield break;
	}

	public void OnSelectItem(FollowTable.FollowData _selectData)
	{
		// Finds the previously chosen row by name and removes its highlight; the clicked row marks
		// itself after this call returns.
		if (this.selectFollow != null)
		{
			this.gridList[this.selectFollow.name].GetComponent<Follow_Item>().SelectState(false);
		}
		this.selectFollow = _selectData;
		this.BtnState(true);
	}

	private void BtnState(bool enable)
	{
		this.deleteBtn.isEnabled = enable;
		this.fightBtn.isEnabled = enable;
	}

	public void OnDelete()
	{
		if (this.selectFollow != null)
		{
			GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1063, new object[]
			{
				this.selectFollow.name
			}), base.gameObject, "DeleteFollow");
		}
	}

	private void DeleteFollow()
	{
		base.StartCoroutine(this.Co_DeleteFollow());
	}

	private IEnumerator Co_DeleteFollow()
	{
		// The deletion runs half a second after the confirming answer and uses whichever follow is
		// selected at that moment.
		yield return new WaitForSeconds(0.5f);
		Singleton<FollowTable>.Instance.DeleteFollow(this.selectFollow.uid);
		yield break;
	}

	public void OnShare()
	{
		Singleton<ShareApp>.Instance.shareText();
	}

	public void OnFight()
	{
		if (this.selectFollow != null)
		{
			// If there are too few action points for a PVP match, a resource prompt is shown
			// instead of sending the battle request.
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

	public void OnFind()
	{
		// The checks run in order: length from 2 to 10, not already followed, not the player's own
		// ID. A one-letter name, for example, shows message 1014 with the value 2.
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
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.ID.ST_Follow_Exist, new object[]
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

	public void CheckFollow(string _fName)
	{
		this.fName = _fName;
		GameMng.GetInstance().ShowMessageBoxYesNo(Singleton<StringMng>.Instance.Get(1065, new object[]
		{
			this.fName
		}), base.gameObject, "SendMakeFollow");
	}

	private void SendMakeFollow()
	{
		FollowRequestController.GetInstance().FollowSend(this.fName, false);
	}

	private void LateUpdate()
	{
		// Clearing the flag right after Refresh means each raised flag causes exactly one rebuild.
		if (Singleton<UpdateFlag>.Instance.followUpdate)
		{
			this.Refresh();
			Singleton<UpdateFlag>.Instance.FollowUpdate(false);
		}
	}
}
