using UnityEngine;

/// <summary>
/// T스토어 결제 영수증. 자바 쪽이 AndroidMng.TStoreFirstRecipet / TStoreSecondRecipet 로
/// 거래 id 와 서명 데이터를 차례로 넘기면, 둘을 모아 서버 검증을 요청한다.
/// 상품 id 는 서버가 거래 id 로 찾는다.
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
