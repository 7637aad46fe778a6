/*
 * Keeps two mail collections: templates loaded from the letter document by ID, and the player's
 * received mail from the server, keyed by handle. SetReceveList rebuilds the received mail and
 * links each letter to its template, resets the mail screen clock, raises the badge and reopens
 * the mail screen. ReceveItem grants a letter's reward through its template, removes the letter
 * and clears the mail flag once none are left. LoadData has to fill the templates before
 * SetReceveList runs, since a template missing at that point leaves the letter's mailData null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MailTable : Singleton<MailTable> {

	/// <summary>
	/// itemID text in each template is matched against these member names, so the document must
	/// spell them exactly.
	/// </summary>
	public enum REWARD_TYPE {
		NONE, GOLD, CASH, ICON, STAT, CHARACTER, GUN, ORDER
	}

    private Dictionary<int, MailData> m_mailList = new Dictionary<int, MailData>();
    public readonly Dictionary<int, ReceveMail> m_receveList = new Dictionary<int, ReceveMail>();

    public MailData GetMailData( int id ){
        if (m_mailList.ContainsKey( id ))
            return m_mailList[id];

        Debug.LogErrorFormat("MailTable.GetMailData id not found. id = {0}", id );
        return null;
    }

	/// <summary>
	/// The reward is granted first and the letter removed second; an unknown handle only logs,
	/// granting nothing.
	/// </summary>
	public void ReceveItem( int handle ){
        if (m_receveList.ContainsKey(handle))
        {
            m_receveList[handle].mailData.ReceveItems(m_receveList[handle].rank_value);
            RemoveLetter(handle);

			// 우편 뱃지 갱신
			UpdateFlag.Instance.MailUpdate( true );
			
			// 데이터 없으면.. 뱃지 제거~
			if( m_receveList.Count == 0 )
				ResouceDB.Instance.EnableMailFlag( false );
        }
        else
            Debug.LogErrorFormat("MailTable.ReceveItem handle not found. handle = {0}", handle);
    }

    private void RemoveLetter( int handle ){
        if (m_receveList.ContainsKey(handle))
            m_receveList.Remove(handle);
        else
            Debug.LogErrorFormat("MailTable.RemoveLetter handle not found. handle = {0}", handle);
    }

    public void SetReceveList( Dictionary<int, CRemoteGiftData_S> list ){
        m_receveList.Clear();
        Dictionary<int, CRemoteGiftData_S>.Enumerator enumerator = list.GetEnumerator();
        while(enumerator.MoveNext())
        {
            ReceveMail receveMail = new ReceveMail(enumerator.Current.Value.id, enumerator.Current.Value.time, enumerator.Current.Value.gift_id, enumerator.Current.Value.rank_value);
            // Received entries are keyed by the server id, used as the handle; a repeated id makes
            // Add throw.
            m_receveList.Add(receveMail.handle, receveMail);
        }
        // The mail screen's clock restarts with each new list, whose times count from now.
        MailUI.fastTime = 0;
		// 우편 수신 뱃지 갱신
		if( m_receveList.Count > 0 )
		{
			UpdateFlag.Instance.MailUpdate( true );
		}

        // 메일 화면 새로고침
        MainUI.GetInstance().GoChild(MainUI.UITYPE.MAIL);
    }

    /// <summary>
    /// Rebuilds the templates from localized rows keyed by the parsed row key, and throws on a
    /// repeated ID.
    /// </summary>
    public void LoadData() {
        m_mailList.Clear();

        DocsPin.DocsData docs = DocLoadMng.GetInstance().LoadData( DocLoadMng.DATAFILES.LetterTable );
        if (docs) {
            System.Collections.ArrayList keys = docs.getLocalizeRowKeyList();
            for (int i = 0; i < keys.Count; ++i) {
                string key = keys[i].ToString();

                MailData data = new MailData();
                data.id = int.Parse(key);
                data.sender = docs.get<string>(key, "sender");
                data.desc = docs.get<string>(key, "desc");
                data.title = docs.get<string>(key, "title");
                data.itemID = docs.get<string>(key, "itemID");
                data.value = docs.get<int>(key, "value");

				// 랭크 보상 아이템이면 순위 값을 파라미터로 보냄
				int nRank = docs.get<int>(key, "rank");
				// Only the value 1 sets the flag; any other rank value clears it.
				if( nRank == 1 )
					data.rankReward = true;
				else
					data.rankReward = false;

				data.bonus = docs.get<int>(key, "bonus");

                m_mailList.Add(data.id, data);
            }
        }
    }

    /// <summary>
    /// Returns the live dictionary, so any change a caller makes changes the table itself.
    /// </summary>
    public Dictionary<int, MailData> GetList(){
        return m_mailList;
    }

	public class MailData {
		public int id;
		public string sender;
		public string title;
		public string desc;
		public string itemID;
		public int value;
		public bool rankReward;
        public int bonus;

        /// <summary>
        /// Parses itemID by enum name on every call, which throws for text that names no
        /// REWARD_TYPE member. nRankValue goes into desc for ORDER always, and for CASH only when
        /// rankReward is set; other types show desc as it is.
        /// </summary>
        public void ReceveItems( int nRankValue ){
            REWARD_TYPE rewardType = (REWARD_TYPE)System.Enum.Parse(typeof(REWARD_TYPE), itemID);
            switch (rewardType)
            {
                case REWARD_TYPE.NONE:
                    break;
                case REWARD_TYPE.CASH:
                    ResouceDB.Instance.AddCash(value);
				    if( rankReward )
				    {
                        string strText = StringMng.Instance.Get( desc, nRankValue );
					    GameMng.GetInstance().ShowMessageBoxResourceOK(strText, MessageBoxResource.TYPE.CRYSTAL, value);
				    }
				    else
					    GameMng.GetInstance().ShowMessageBoxResourceOK(desc, MessageBoxResource.TYPE.CRYSTAL, value);
                    break;
                case REWARD_TYPE.GOLD:
                    ResouceDB.Instance.AddGold(value);
                    GameMng.GetInstance().ShowMessageBoxResourceOK(desc, MessageBoxResource.TYPE.GOLD, value);
                    break;
                case REWARD_TYPE.ORDER:
                    ResouceDB.Instance.AddOrderMoney(value);
                    GameMng.GetInstance().ShowMessageBoxResourceOK(StringMng.Instance.Get(desc, nRankValue), MessageBoxResource.TYPE.ORDER_MONEY, value);
                    break;
                case REWARD_TYPE.ICON:
                    ShopTable.Instance.SetHaveIconList(value);
                    GameMng.GetInstance().ShowMessageBoxResourceOK(desc, MessageBoxResource.TYPE.ICON, value);
                    break;
                // The main character is granted only if not already owned, while a nonzero bonus
                // character is granted without an ownership check.
                case REWARD_TYPE.CHARACTER:
                    GameMng.GetInstance().ShowMessageBoxResourceOK(desc, MessageBoxResource.TYPE.CHARACTER, value);
                    if (!CharacterTable.Instance.HaveChar(value))
                        CharacterTable.Instance.SetHaveChar(value);

                    if (bonus != 0)
                        CharacterTable.Instance.SetHaveChar(bonus);

                    break;
                // A newly granted gun enters at level 0 through GunTable.SetHaveGun.
                case REWARD_TYPE.GUN:
                    GameMng.GetInstance().ShowMessageBoxResourceOK(desc, MessageBoxResource.TYPE.GUN, value);
                    if (!GunTable.Instance.HaveGun(value))
                        GunTable.Instance.SetHaveGun(value);
                    
                    break;
                case REWARD_TYPE.STAT:
                    GameMng.GetInstance().ShowMessageBoxOK(desc);
				    StatusMng.Instance.AddRemain(value);
                    break;
			}
		}

		public REWARD_TYPE GetRewardType(){
			return (REWARD_TYPE)System.Enum.Parse(typeof(REWARD_TYPE), itemID);
		}
	}

    /// <summary>
    /// One received letter: the server handle, its remaining time, the rank used for rank rewards,
    /// and the linked template.
    /// </summary>
    public class ReceveMail {
        public int handle;
        public int remainTime;
        public int rank_value;
        public MailData mailData;

        public ReceveMail(int _handle, int _reaminTime, int _mailDataId, int _rank_value) {
            rank_value = _rank_value;
            handle = _handle;
            remainTime = _reaminTime;
            // Looks the template up through the singleton, which logs and returns null when
            // LoadData has not loaded that ID.
            mailData = Singleton<MailTable>.Instance.GetMailData(_mailDataId);
        }
    }

}
