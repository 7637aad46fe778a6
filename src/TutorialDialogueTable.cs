/*
 * Loads tutorial text rows into two integer-keyed tables, steps below 100 and talk-box lines from
 * 100 up, and returns them by key, logging and returning an empty string when a key is missing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

public class TutorialDialogueTable : Singleton<TutorialDialogueTable>
{
	Dictionary<int, string> m_dialogueList = new Dictionary<int, string>();
    
	Dictionary<int, string> m_talkBox = new Dictionary<int, string>();
    
	/// <summary>
	/// Both tables are cleared first, so a reload replaces their contents, and a null document
	/// leaves them empty. int.Parse throws on a non-numeric row key, and Dictionary.Add throws on a
	/// duplicate id.
	/// </summary>
	public void LoadData()
	{   
		m_talkBox.Clear();
		m_dialogueList.Clear();

		DocsData configDoc = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.TutorialTalk);

		if (configDoc!=null) 
		{
			ArrayList keyList = configDoc.getLocalizeRowKeyList();

			for (int i = 0; i < keyList.Count; i++) 
			{
				string rowKey = keyList[i].ToString();
                int id = int.Parse(rowKey);

                if (id >= 100)
                {
                    m_talkBox.Add(id, configDoc.get<string>(rowKey, "dialogue"));
                }
                else
                {
                    m_dialogueList.Add(id, configDoc.get<string>(rowKey, "dialogue"));
                }
			}
		}
	}

	public string GetDialogue(int step)
	{
		if(m_dialogueList.ContainsKey(step))
		{
			return m_dialogueList[step];
		}
		else
		{
			Debug.LogError("TutorialDialogueTable.GetDialogue step not found. step = "+step);
		}

		return string.Empty;
	}

	public string GetLastDialouge()
	{
		// Looks up the key equal to the step count minus one; for example, five steps keyed 0 to 4
		// give key 4.
		return m_dialogueList[m_dialogueList.Count - 1];
	}

	public int GetLastDialougeNum()
	{
		return m_dialogueList.Count - 1;
	}

    public string GetTalkBoxDialogue(int id)
    {
        if (m_talkBox.ContainsKey(id))
        {
            return m_talkBox[id];
        }
        else
        {
            Debug.LogError("TutorialDialogueTable.GetTalkBoxDialogue id not found. id = " + id);
        }

        return string.Empty;
    }
    
}
