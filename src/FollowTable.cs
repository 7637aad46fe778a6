/*
 * Keeps the player's follow list, keyed by user id and kept in step with the server through
 * FollowRequestController. The first ShowFollow asks the server; AddFollowList then fills the list
 * and marks it as loaded, so later calls only refresh the friend UI. Deletion takes two steps:
 * DeleteFollow(uid) stores the id and sends the request, and DeleteFollow() later removes the
 * stored id. matchFollow holds the current opponent so SetMatchResult can add a win or a loss to
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class FollowTable : Singleton<FollowTable>
{
	
	/// <summary>
	/// Every field is set only in the constructor; afterwards, win and lose change only through
	/// AddWin and AddLose.
	/// </summary>
	public class FollowData
	{
		public int level {get; private set;}
		public string uid {get; private set;}
		public string name {get; private set;}
		public string rank {get; private set;}
		public int win {get; private set;}
		public int lose {get; private set;}
		public int pvpCount {get; private set;}
		
		public FollowData(string _uid, string _name, int _level, string _rank, int _win, int _lose, int _pvpCount)
		{
			level = _level;
			uid = _uid;
			name = _name;
			rank = _rank;
			win = _win;
			lose = _lose;
			pvpCount = _pvpCount;
		}

		public void AddWin()
		{
			win++;
		}

		public void AddLose()
		{
			lose++;
		}
	}

	private bool Init;
	public readonly Dictionary<string, FollowData> followList = new Dictionary<string, FollowData>();
	private string deleteUid = string.Empty;
	
	public FollowData matchFollow { get; private set;}
	public void SetMatchFollow(FollowData _follow)
	{
		matchFollow = _follow;
	}
	public void SetMatchResult(bool win)
	{
		// matchFollow must be set first, because reading its uid while it is null throws.
		if(followList.ContainsKey(matchFollow.uid))
		{
			if(win)
			{
				followList[matchFollow.uid].AddWin();
			}
			else
			{
				followList[matchFollow.uid].AddLose();
			}
		}
		else
		{
			Debug.LogErrorFormat("FollowTable.SetMatchResult uid not found. uid = {0}", matchFollow.uid);
		}
	}

	public void ShowFollow()
	{
		if(!Init)
		{
			FollowRequestController.GetInstance().Follow();
		}
		else
		{
			CallFollow();
		}
	}

	public void AddFollowList(Dictionary<int, CRemoteUserFollow_S> list)
	{
		Init = true;
		// The server's list replaces all local entries, and Add throws if two entries share a
		// guid.
		followList.Clear();
		
		foreach(var element in list)
		{
			FollowData data = new FollowData(element.Value.f_guid, element.Value.f_name, element.Value.f_level, element.Value.f_rank, element.Value.f_win, element.Value.f_lose, element.Value.pvp_count);
			followList.Add(data.uid, data);
		}
		
		CallFollow();
	}
	
	private void CallFollow()
	{
		MainUI.GetInstance().SetButton(MainUI.UITYPE.FRIEND);
		
		Singleton<UpdateFlag>.Instance.FollowUpdate(true);

	}
	
	public void AddFollow(string _uid, string _name, int _level, string _rank, int _win, int _lose, int _pvpCount)
	{
		// A duplicate id is only logged: the existing entry stays and no message is shown.
		if(followList.ContainsKey(_uid))
		{
			Debug.LogErrorFormat("FollowTable.AddFollow Duplicate, uid = {0}", _uid);
		}
		else
		{
			FollowData data = new FollowData(_uid, _name, _level, _rank, _win, _lose, _pvpCount);
			followList.Add(data.uid, data);
			
			Singleton<UpdateFlag>.Instance.FollowUpdate(true);
			
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1066, _name));
		}
	}
	
	public void DeleteFollow(string _uid)
	{
		if(followList.ContainsKey(_uid))
		{
			deleteUid = _uid;
			FollowRequestController.GetInstance().FollowDelete(_uid);
		}
		else
		{
			Debug.LogErrorFormat("FollowTable.DeleteFollow NotFound, uid = {0}", _uid);
		}
	}
	
	/// <summary>
	/// Removes the id stored by the other overload; if that id was already removed or never set,
	/// this only logs.
	/// </summary>
	public void DeleteFollow()
	{
		if(followList.ContainsKey(deleteUid))
		{
			GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(1064, followList[deleteUid].name));
			followList.Remove(deleteUid);
			
			Singleton<UpdateFlag>.Instance.FollowUpdate(true);
		}
		else
		{
			Debug.LogErrorFormat("FollowTable.DeleteFollow NotFound, uid = {0}", deleteUid);
		}
	}

    public bool HaveFriend(string name)
    {
        bool result = false;

        // Names are compared exactly and case-sensitively, and the whole list is scanned even
        // after a match.
        foreach (var follow in followList)
        {
            if(follow.Value.name.Equals(name))
            {
                result = true;
            }
        }

        return result;
    }
}
