/*
 * Shows one countdown image at a time, activating only the m_ObjList entry for the requested stage
 * and, for round and count, picking a number sprite.
 */
using UnityEngine;

public class RoundToStart : MonoBehaviour {

	/// <summary>
	/// Values 0 to 3 index m_ObjList, which must list the round, count, ready and start objects in
	/// this order.
	/// </summary>
	public enum IMAGE_TYPE
	{
		ROUND,
		COUNT,
		READY,
		START	
	}

	public GameObject[]      m_ObjList;
	public UISprite          m_spRoundCount;
	public UISprite          m_spCount;

	private string[] numberImage = new string[4] {"Gunslinger_Battle_UI_0032","Gunslinger_Battle_UI_0033","Gunslinger_Battle_UI_0034","Gunslinger_Battle_UI_0037"};

	private void HideAllnotMe(IMAGE_TYPE type)
	{
		for(int i=0; i<m_ObjList.Length; ++i)
		{
			if(i==((int)type))
			{
				m_ObjList[i].SetActive(true);
			}
			else
			{
				m_ObjList[i].SetActive(false);
			}
		}
	}

	public void SetRound(int count)
	{
		HideAllnotMe(IMAGE_TYPE.ROUND);

		// count runs from 1 to 4; for example, SetRound(2) uses numberImage[1].
		m_spRoundCount.spriteName = numberImage[count-1];
	}

	public void SetCount(int count)
	{
		HideAllnotMe(IMAGE_TYPE.COUNT);

		m_spCount.spriteName = numberImage[count-1];
	}

	public void SetStart()
	{
		HideAllnotMe(IMAGE_TYPE.START);
	}

	public void SetReady()
	{
		HideAllnotMe(IMAGE_TYPE.READY);
	}
}
