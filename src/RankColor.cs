/*
 * Wraps a rank name in an NGUI colour tag chosen by the first tier keyword it contains, and
 * returns the name unchanged when none match.
 */
using UnityEngine;

public class RankColor : MonoBehaviour
{
	public static string GetRankColorText(string strRank)
	{
		// Checks are case-sensitive and run in order, so a name containing both "Silver" and
		// "Gold" takes the Silver colour. strRank must not be null.
		if (strRank.Contains("Bronze"))
		{
			return Singleton<StringMng>.Instance.Sum("[cd7f32]", strRank, "[-]"); //#cd7f32
		}
		else if (strRank.Contains("Silver"))
		{
			return Singleton<StringMng>.Instance.Sum("[C0C0C0]", strRank, "[-]"); //#C0C0C0
		}
		else if (strRank.Contains("Gold"))
		{
			return Singleton<StringMng>.Instance.Sum("[FFE400]", strRank, "[-]"); //#FFE400
		}
		else if (strRank.Contains("Expert"))
		{
			return Singleton<StringMng>.Instance.Sum("[66CDAA]", strRank, "[-]"); //#66cdaa
		}
		else if (strRank.Contains("Master"))
		{
			return Singleton<StringMng>.Instance.Sum("[B2CCFF]", strRank, "[-]"); //#b2ccff
		}
		else if (strRank.Contains("Legend"))
		{
			return Singleton<StringMng>.Instance.Sum("[FFD700]", strRank, "[-]"); //#FFD700
		}
		else
		{
			return strRank;
		}
	}
}
