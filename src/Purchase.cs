using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DocsPin;

/// <summary>
/// In-app purchase of crystals. The product list is read from the PurchaseTable sheet (key = store product id).
/// Store payment -> server receipt check (the store of GameMng.m_purchaseType) -> the server gives the crystals and replies, then Consume.
/// </summary>
public class Purchase : Singleton<Purchase>
{
	// Store kinds (the name goes as type in the server check request)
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

	// Products paid for but not yet consumed (Consume) after the server check (product id -> receipt)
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

	// On entering the main screen: asks again for a check of the payments not consumed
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
				// Payment cancelled or failed: gives nothing
				GameMng.GetInstance().ShowMessageBoxOK(Singleton<StringMng>.Instance.Get(STRING.PURCHASE_FAIL));
				return;
			}

			m_unconsumed[productID] = receipt;
			Verify(productID, receipt);
		});
	}

	// Called by UserResponseController after a successful server check (error 0 or 4)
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
