// Stands in for the store's billing SDK: purchases answer unpaid unless a test has set the store to paid.
using System;
using UnityEngine;

public static class BillingStore
{
	static bool paid;
	static int receipts;

	public static int ConsumedCount { get; private set; }

	// Only a test's own call sets the store paid; nothing else does.
	public static void SetPaidForTest(bool value) { paid = value; }

	// Answers on the next frame, as the store's own purchase screen does: (true, "receipt-<productId>-<n>") when paid, else (false, "").
	public static void Buy(string productId, Action<bool, string> onResult)
	{
		bool ok = paid;
		string receipt = ok ? "receipt-" + productId + "-" + (++receipts) : "";
		Debug.Log("BillingStore: buy " + productId + (ok ? " paid " + receipt : " not paid"));
		if (onResult != null) Engine.Later(0, () => onResult(ok, receipt));
	}

	public static void Consume(string productId)
	{
		ConsumedCount++;
		Debug.Log("BillingStore: consumed " + productId);
	}
}
