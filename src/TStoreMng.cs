using UnityEngine;

/// <summary>
/// T store payment receipt. When the Java side, through AndroidMng.TStoreFirstRecipet / TStoreSecondRecipet,
/// passes the transaction id and the signature data in turn, it joins the two and asks the server to check them.
/// The server finds the product id by the transaction id.
/// </summary>
public class TStoreMng : MonoBehaviour
{
	static TStoreMng instance;

	string m_txid = string.Empty;

	public static TStoreMng GetInstance()
	{
		if (!instance)
		{
			instance = FindObjectOfType(typeof(TStoreMng)) as TStoreMng;
			if (!instance)
				Debug.LogError("There needs to be one active TStoreMng script on a GameObject in your scene.");
		}
		return instance;
	}

	public void ProcessReciptFirst(string receipt)
	{
		m_txid = receipt;
	}

	public void ProcessReciptSecond(string receipt)
	{
		GameMng.GetInstance().ShowLoadingIndicator();
		UserRequestController.GetInstance().TstoreInappBillingVerify(m_txid, string.Empty, receipt);
	}
}
