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

	// Answers at once: (true, "receipt-<productId>-<n>") when paid, else (false, "").
	public static void Buy(string productId, Action<bool, string> onResult)
	{
		string receipt = paid ? "receipt-" + productId + "-" + (++receipts) : "";
		Debug.Log("BillingStore: buy " + productId + (paid ? " paid " + receipt : " not paid"));
		if (onResult != null) onResult(paid, receipt);
	}

	public static void Consume(string productId)
	{
		ConsumedCount++;
		Debug.Log("BillingStore: consumed " + productId);
	}
}
