using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// 크리스탈 인앱 결제. 상품 목록은 PurchaseTable 시트(키 = 스토어 상품 id)에서 읽는다.
/// 스토어 결제 -> 서버 영수증 검증(GameMng.m_purchaseType 의 스토어) -> 서버가 크리스탈을 주고 응답하면 Consume.
/// </summary>
public class Purchase : Singleton<Purchase>
{
	// 스토어 종류 (서버 검증 요청에 이름이 type 으로 간다)
	public enum PurchaseType
	{
		NONE,
		GOOGLE,
		NAVER,
		TSTORE,
		IOS,
	}

	public class CrystalData
	{
		public string productID;
		public int crystal;
		public int show_bonus_crystal;
		public string priceString;
		public string image;
	}

	public readonly Dictionary<string, CrystalData> crystalList = new Dictionary<string, CrystalData>();

	// 결제는 됐지만 서버 검증 후 소모(Consume)되지 않은 상품 (상품 id -> 영수증)
	readonly Dictionary<string, string> m_unconsumed = new Dictionary<string, string>();

	public void LoadData()
	{
		crystalList.Clear();

		DocsData docs = DocLoadMng.GetInstance().LoadData(DocLoadMng.DATAFILES.PurchaseTable);
		if (docs)
		{
			ArrayList keys = docs.getRowKeyList();
			for (int i = 0; i < keys.Count; ++i)
			{
				string key = keys[i].ToString();
				CrystalData data = new CrystalData();
				data.productID = key;
				data.crystal = docs.get<int>(key, "crystal");
				data.show_bonus_crystal = docs.get<int>(key, "bonus");
				data.priceString = docs.get<string>(key, "price");
				data.image = docs.get<string>(key, "image");
				crystalList.Add(key, data);
			}
		}
	}

	// 메인 화면 진입 시: 소모되지 않은 결제를 다시 검증 요청
	public void InitMarket()
	{
		foreach (KeyValuePair<string, string> pair in m_unconsumed)
			Verify(pair.Key, pair.Value);
	}

	public void Buy(string productID)
	{
		BillingStore.Buy(productID, (paid, receipt) =>
		{
			if (!paid)
			{
				// 결제 취소/실패: 아무것도 주지 않는다
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.PURCHASE_FAIL));
				return;
			}

			m_unconsumed[productID] = receipt;
			Verify(productID, receipt);
		});
	}

	// 서버 검증 성공(error 0 또는 4) 후 UserResponseController 가 부른다
	public void Consume(string productID)
	{
		m_unconsumed.Remove(productID);
		BillingStore.Consume(productID);
		Singleton<UnityAnalytics>.Instance.Purchase(productID);
	}

	void Verify(string productID, string receipt)
	{
		switch (GameMng.GetInstance().m_purchaseType)
		{
		case PurchaseType.NAVER:
			UserRequestController.GetInstance().NaverInappBillingVerify(receipt, productID, string.Empty);
			break;
		case PurchaseType.TSTORE:
			UserRequestController.GetInstance().TstoreInappBillingVerify(receipt, productID, string.Empty);
			break;
		case PurchaseType.IOS:
			UserRequestController.GetInstance().IosInappBillingVerify(receipt, productID);
			break;
		default:
			UserRequestController.GetInstance().InappBillingVerify(receipt, productID, string.Empty);
			break;
		}
	}
}
