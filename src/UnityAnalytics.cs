/*
 * Sends Unity Analytics custom events: each public method builds a dictionary of parameters and
 * passes it, with a fixed or type-derived event name, to MyEvent, which forwards to
 * Analytics.CustomEvent.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityAnalytics : Singleton<UnityAnalytics>
{
	void MyEvent(string eventName, Dictionary<string, object> data)
	{
		Analytics.CustomEvent(eventName, data);
	}

	public void ShowAd(string AdType)
	{
		string eventName = "showAd";

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("count", 1);
		// AdType becomes a key of its own; an AdType of "count" would collide and Dictionary.Add
		// would throw.
		data.Add(AdType, 1);

		MyEvent(eventName , data);
	}

	public void Play()
	{
		string eventName = "play";

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(PlayUI.m_playType.ToString() , 1);

		MyEvent(eventName , data);
	}

	public void Purchase(string name)
	{
		// global:: is needed because inside this class the name Purchase refers to the method;
		// with no purchase type set, no event is sent.
		if( GameMng.GetInstance().m_purchaseType == global::Purchase.PurchaseType.NONE ) return;

		string eventName = "purchase";

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(GameMng.GetInstance().m_purchaseType.ToString(), 1);

		MyEvent(eventName , data);
	}

	public void CrossShockReward()
	{
		string eventName = "crossShockReward";

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("count", 1);
		data.Add("crystalCount" , ConstData.GetInstance().CrossShock_reward);

		MyEvent(eventName , data);
	}

	public void OfferWallReward(int crystalCount)
	{
		string eventName = "offerWallReward";

		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add("count", 1);
		data.Add("crystalCount" , crystalCount);

		MyEvent(eventName , data);
	}

	public void BuyItem(ShopTable.ShopData data)
	{
		// The event name is the shop type; BULLET and NONE items record the crystal price, all
		// others the gold price.
		if( data.type == ShopTable.Shop_Type.BULLET || data.type == ShopTable.Shop_Type.NONE ) 
		{
			string eventName = data.type.ToString();

			Dictionary<string, object> value = new Dictionary<string, object>();
			value.Add("count", 1);
			value.Add("name" , data.name);
			value.Add("useCrystal", data.price_cristal);
			
			MyEvent(eventName , value);
		}
		else
		{
			string eventName = data.type.ToString();
			
			Dictionary<string, object> value = new Dictionary<string, object>();
			value.Add("count", 1);
			value.Add("name" , data.name);
			value.Add("useGold", data.price_gold);

			MyEvent(eventName , value);
		}
	}
}
