/*
 * Drives the hub screens through the UI and checks what they show against GameServer records. Each
 * test adjusts a record from Known before Play.ToMain logs in. It then taps objects by path and
 * message name and compares Player.Show's text with the record's fields. The helpers wrap the
 * shared message box: Says waits for its text, Yes confirms and Close dismisses it. Shared
 * switches that a test changes, the billing store's paid flag and the shop period, are put back in
 * finally blocks so the other tests start from the usual setup.
 */
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

// The main hub, home, shop and equipment, from Title against the server stand-in.
public class HubTests
{
	/// <summary>
	/// Path of the shared message box; Says, Yes and Close act on it unless Yes is handed another
	/// box, such as the resource box.
	/// </summary>
	const string Box = "UI/prefabMessageBox";

	// A known player's record, set up before the login reads it.
	static GameServer.Record Known(string name) { return Play.Server.Create("k-" + name, name); }

	/// <summary>
	/// Waits until the shown UI holds this box's label with exactly this text, so a different
	/// message keeps the test waiting.
	/// </summary>
	static void Says(string text) { Play.Until(() => Play.Shows(Box + "/m_Label: " + text)); }

	static void Yes(string box = Box) { Play.Tap(box, "OnYes"); }

	/// <summary>
	/// After closing, a second of engine time passes before the next tap.
	/// </summary>
	static void Close() { Play.Tap(Box, "OnClose"); Engine.RunSeconds(1); }

	/// <summary>
	/// False both for a path with no object and for an object that exists but is inactive in the
	/// hierarchy.
	/// </summary>
	static bool Active(string path) { GameObject go = Engine.FindByPath(path); return go != null && go.activeInHierarchy; }

	[Fact]
	public void HubTabsSwitchPanelsUnderTheHeaderAndItsActionPointTimer()
	{
		// The record is changed before ToMain, and the header is then expected to read 3.
		Known("Tabs").ap = 3;
		Play.ToMain("Tabs");
		Assert.Contains("m_lbActionPoint: 3\n", Player.Show());
		// Captures the countdown in its "dd : dd" shape; an empty group means no timer was found,
		// which the next assert rejects.
		string timer = Regex.Match(Player.Show(), @"m_lbActionPointTime: (\d\d : \d\d)").Groups[1].Value;
		Assert.NotEqual("", timer);
		// Two seconds of engine time must change the countdown text, so a fixed label fails here.
		Engine.RunSeconds(2);
		Assert.DoesNotContain("m_lbActionPointTime: " + timer, Player.Show());

		// Each tab hides the other panel: opening the shop leaves HomeUI inactive, and going home
		// again hides ShopUI.
		Play.Tap("UI/MainUI", "OnShopBtn");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/crystal_100/price"));
		Assert.False(Active("UI/HomeUI"));
		Play.Tap("UI/MainUI", "OnHomeBtn");
		Play.Until(() => Play.Shows("UI/HomeUI/m_labelGunName: Revolver"));
		Assert.False(Active("UI/ShopUI"));
	}

	[Fact]
	public void HomeTalksShakesTheGunShowsHotTimeAndBadges()
	{
		// One unspent stat point is what the "N" status badge is checked against; the record has
		// no gifts, so no mail badge may appear.
		Known("Home").statPoints = 1;
		Play.ToMain("Home");
		Assert.Contains("UI/HomeUI/m_alramStatus: N", Player.Show());
		Assert.DoesNotContain("m_alramMail", Player.Show());

		Play.Tap("UI/HomeUI", "OnCharatorTalk");
		Assert.Contains("m_HomeTalkBox/Label: Ready when you are.", Player.Show());
		Play.Tap("UI/HomeUI", "TalkEnd");
		Assert.DoesNotContain("m_HomeTalkBox", Player.Show());

		Play.Tap("UI/HomeUI", "PlaySoundGunFire");  // cock
		Play.Tap("UI/HomeUI", "PlaySoundGunFire");  // fire: the gun kicks, the character shakes
		// The gun's kick is checked straight after the second tap, while the character's shake is
		// waited for within a short limit.
		Assert.True(Engine.FindByPath("UI/HomeUI/m_spriteGun").GetComponent<UITweener>().enabled);
		Play.Until(() => Engine.FindByPath("UI/HomeUI/charDummy").GetComponent<UITweener>().enabled, 10);

		Play.Tap("UI/HomeUI", "ShowHotTimeNotice");
		Assert.Contains("GOLD x2", Player.Show());
	}

	[Fact]
	public void CrystalsForRealMoneyAreRefusedUnpaidAndGrantedOnceTheStoreIsPaid()
	{
		// ToMain returns the player's id, used below to read the server record.
		string id = Play.ToMain("Crystals");
		Play.Tap("UI/MainUI", "OnShopBtn");
		Play.Until(() => Play.Shows("crystal_100"));
		Play.Tap("UI/ShopUI/grid/crystal_100", "OnPurchaseCheck");
		Says("Buy 100 crystals?");
		Yes();
		// With the store unpaid, the server cash stays at 100 and the header shows the same.
		Says("The purchase was not completed.");
		Assert.Equal(100, Play.Server.Get(id).cash);
		Assert.Contains("m_lbCash: 100\n", Player.Show());

		// Counted before the paid run, so the later assert demands exactly one consumed purchase.
		int consumed = BillingStore.ConsumedCount;
		// The paid flag is shared state; finally turns it off even when an assert fails.
		BillingStore.SetPaidForTest(true);
		try
		{
			Close();
			Play.Tap("UI/ShopUI/grid/crystal_100", "OnPurchaseCheck");
			Yes();
			// The 100 bought on top of 100 gives 200 on both client and server.
			Play.Until(() => Play.Shows("m_lbCash: 200\n"));
			Assert.Equal(200, Play.Server.Get(id).cash);
			Assert.Equal(consumed + 1, BillingStore.ConsumedCount);
		}
		finally { BillingStore.SetPaidForTest(false); }
	}

	[Fact]
	public void ShopSellsGoldForCrystalsBulletsAndIcons()
	{
		GameServer.Record r = Known("Buyer");
		r.ap = 3;
		Play.ToMain("Buyer");
		Play.Tap("UI/MainUI", "OnShopBtn");

		Play.Tap("UI/ShopUI", "OnGoldSelect");
		// The 1,000 gold pack takes gold from 1,000 to 2,000 and costs 10 crystals: server cash
		// goes from 100 to 90.
		Play.Until(() => Play.Shows("UI/ShopUI/grid/01/value: 1,000"));
		Play.Tap("UI/ShopUI/grid/01", "OnBuyBtn");
		Yes();
		Says("You bought 1,000 gold.");
		Assert.Contains("m_lbGold: 2,000\n", Player.Show());
		Assert.Equal(90, r.cash);
		Close();

		Play.Tap("UI/ShopUI", "OnBulletSelect");
		Play.Tap("UI/ShopUI/01", "OnBuyBtn");
		Yes();
		Says("Your bullets have been refilled.");
		// The refill brings the bullets to 10 on client and server alike.
		Assert.Contains("m_lbActionPoint: 10\n", Player.Show());
		Assert.Equal(10, r.ap);
		Close();

		Play.Tap("UI/ShopUI", "OnIconSelect");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/002/name: Star"));
		Play.Tap("UI/ShopUI/grid/002", "OnBuyBtn");
		Yes();
		Says("You bought Star.");
		// Grid entry 002, named Star, is stored as icon 41, and its check mark shows it as owned.
		Assert.Contains(41, r.icons);
		Assert.True(Active("UI/ShopUI/grid/002/check"));
	}

	[Fact]
	public void GunAndCharacterDetailPagesBuyPremiumGunsWithOrderMoney()
	{
		GameServer.Record r = Known("Collector");
		// Order money 600 pays the 500 gun and leaves 100; cash 150 pays Desert Kid (150 to 100),
		// then Lady Lola (100 to 0).
		r.order = 600; r.cash = 150;
		Play.ToMain("Collector");
		Play.Tap("UI/MainUI", "OnShopBtn");

		Play.Tap("UI/ShopUI", "OnPremiumSelect");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/023/name: Silver Sniper"));
		Play.Tap("UI/ShopUI/grid/023", "OnDetailShow");
		Assert.Contains("UI/ShopUI/gunDetail/price: 500", Player.Show());
		Play.Tap("UI/ShopUI/gunDetail", "OnBuy");
		Says("You bought Silver Sniper.");
		Assert.Contains("m_lbOrderMoney: 100\n", Player.Show());
		// The premium Silver Sniper is stored in the record as gun 4011.
		Assert.True(r.guns.ContainsKey(4011));
		Close();

		Play.Tap("UI/ShopUI", "OnCharacterSelect");
		Play.Tap("UI/ShopUI/Tab2", "OnClick");  // the skins
		Play.Until(() => Play.Shows("UI/ShopUI/grid/031/name: Desert Kid"));
		Play.Tap("UI/ShopUI/grid/031", "OnDetailShow");
		Assert.Contains("UI/ShopUI/charDetail/charName: Desert Kid", Player.Show());
		Play.Tap("UI/ShopUI/charDetail", "RightButton");
		Play.Tap("UI/ShopUI/charDetail", "RightButton");  // the assemble pose, left behind on buying
		Play.Tap("UI/ShopUI/charDetail", "OnBuy");
		Says("You bought Desert Kid.");
		Assert.Equal(100, r.cash);
		Assert.True(r.chars.ContainsKey(2));
		Close();

		Play.Tap("UI/ShopUI", "OnPremiumSelect");
		Play.Tap("UI/ShopUI/Tab2", "OnClick");  // the premium characters
		Play.Until(() => Play.Shows("UI/ShopUI/grid/032/name: Lady Lola"));
		Play.Tap("UI/ShopUI/grid/032", "OnDetailShow");
		Play.Tap("UI/ShopUI/charDetail", "RightButton");  // from the main pose to the aim pose
		// Waits, within a short limit, for character 3's aim sprite, so the pose switch is checked
		// before buying.
		Play.Until(() => Engine.FindByPath("UI/ShopUI/charDetail/charSprite").GetComponent<UI2DSprite>().sprite2D?.name == "Image/Character/3/aim", 60);
		Play.Tap("UI/ShopUI/charDetail", "OnBuy");
		Says("You bought Lady Lola.");
		Assert.Contains("m_lbCash: 0\n", Player.Show());
		// Both the client's character table and the server record must show the purchase.
		Assert.True(Singleton<CharacterTable>.Instance.HaveChar(3));
		Assert.Equal(0, r.cash);
	}

	[Fact]
	public void PremiumShopRefreshesWhenItsTimerEnds()
	{
		// A 3-second period lets the premium list change within the test; finally puts 86400 back.
		Play.Server.ShopPeriod = 3;
		try
		{
			Play.ToMain("Premium");
			Play.Tap("UI/MainUI", "OnShopBtn");
			Play.Tap("UI/ShopUI", "OnPremiumSelect");
			Play.Until(() => Play.Shows("UI/ShopUI/grid/02"));
			string[] guns = { "UI/ShopUI/grid/023/name: Silver Sniper", "UI/ShopUI/grid/024/name: Golden Sniper" };
			// Whichever gun the list starts with becomes first, and the other one is what the
			// refreshes must bring.
			string first = Play.Shows(guns[0]) ? guns[0] : guns[1], next = first == guns[0] ? guns[1] : guns[0];
			// Refreshed each time the sale's 1-3 s are over, until the server's clock (real time) brings the next gun.
			for (int i = 0; i < 40 && !Play.Shows(next); i++)
			{
				Play.Until(() => Play.Shows("UI/ShopUI/refreshPremium/Label: Refresh"));
				// Reading the sale time before the tap lets the wait below detect that
				// OnRefreshPremium took effect.
				float sale = ShopUI.PremiumUpdateTime;
				Play.Tap("UI/ShopUI", "OnRefreshPremium");
				Play.Until(() => ShopUI.PremiumUpdateTime != sale);  // the new sale time has come
				// Both clocks move: RunSeconds advances the client's timers and the sleep advances
				// real time, 40 passes giving at least 8 s of sleep.
				Engine.RunSeconds(0.2f);
				Thread.Sleep(200);
			}
			Assert.Contains(next, Player.Show());
			Assert.DoesNotContain(first, Player.Show());
			// A label of "00:00:0" means fewer than ten seconds of the sale remain.
			Assert.Contains("m_SaleTimeLabel: Sale ends in | 00:00:0", Player.Show());
		}
		finally { Play.Server.ShopPeriod = 86400; }
	}

	[Fact]
	public void ShortagePromptsLeadToTheShop()
	{
		GameServer.Record r = Known("Broke");
		// Three crystals is below the 10 the gold pack costs, and no gold rules out the 100-gold
		// upgrade.
		r.cash = 3; r.gold = 0;
		Play.ToMain("Broke");
		Play.Tap("UI/MainUI", "OnShopBtn");
		Play.Tap("UI/ShopUI", "OnGoldSelect");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/01/value"));
		Play.Tap("UI/ShopUI/grid/01", "OnBuyBtn");
		Yes();
		Says("Not enough crystals. Go to the shop?");
		Yes();
		Play.Until(() => Play.Shows("UI/ShopUI/grid/crystal_100/price"));

		Play.Tap("UI/MainUI", "OnHomeBtn");
		Play.Tap("UI/HomeUI", "ShowGunUpgradeUI");
		Play.Tap("UI/GunUpgradeUI", "OnUpgrade");
		Says("Not enough gold. Go to the shop?");
		// The refused upgrade leaves the starting gun 1010 at level 0.
		Assert.Equal(0, r.guns[1010]);
		Yes();
		Play.Until(() => Play.Shows("UI/ShopUI/grid/01/value"));
	}

	[Fact]
	public void LockedGradeShortOrderMoneyAndSpentStatPointsAreRefused()
	{
		GameServer.Record r = Known("Greenhorn");
		// With gold to spare, the refusals must come from grade and order money; gold stays 5000
		// and only gun 1010 is owned.
		r.gold = 5000;
		Play.ToMain("Greenhorn");
		Play.Tap("UI/MainUI", "OnShopBtn");
		Play.Tap("UI/ShopUI", "OnGunSelect");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/022/name: Carbine"));
		Play.Tap("UI/ShopUI/grid/022", "OnDetailShow");
		Play.Tap("UI/ShopUI/gunDetail", "OnBuy");
		Says("Your grade is too low to buy this.");
		Close();
		Play.Tap("UI/ShopUI", "OnPremiumSelect");
		Play.Until(() => Play.Shows("UI/ShopUI/grid/023"));
		Play.Tap("UI/ShopUI/grid/023", "OnDetailShow");
		Play.Tap("UI/ShopUI/gunDetail", "OnBuy");
		Says("Not enough order money.");
		Assert.Equal(new[] { 1010 }, r.guns.Keys);
		Assert.Equal(5000, r.gold);

		Play.Tap("UI/MainUI", "OnHomeBtn");
		Play.Tap("UI/HomeUI", "OnStatChange");
		// With no stat points the total is 0, so the plus button leaves 0.0% and OK stays
		// disabled.
		Play.Until(() => Play.Shows("UI/StatusUI/totalCount: 0"));
		Play.Tap("UI/StatusUI/statusList0", "OnPlusButton");
		Assert.Contains("statusList0/count: 0.0%", Player.Show());
		Assert.False(Engine.FindByPath("UI/StatusUI/okBtn").GetComponent<UIButton>().isEnabled);
	}

	[Fact]
	public void EquipChangesTheGunCharacterAndIcon()
	{
		GameServer.Record r = Known("Dresser");
		// Owning gun 1011, character 2 and icon 41 at level 0 is what lets the change screens
		// offer them.
		r.guns[1011] = 0; r.chars[2] = 0; r.icons.Add(41);
		Play.ToMain("Dresser");

		Play.Tap("UI/HomeUI", "OnGunChange");
		Play.Until(() => Play.Shows("UI/GunChangeUI/gunGrid/102"));
		// Grid entry 102 is the Golden Revolver, saved as gun 1011.
		Play.Tap("UI/GunChangeUI/gunGrid/102", "OnSelectGun");
		Play.Tap("UI/GunChangeUI", "OnChangeBtn");
		Says("Applied.");
		Assert.Equal(1011, r.gun);
		Close();
		Play.Tap("UI/GunChangeUI", "OnClose");
		Play.Until(() => Play.Shows("UI/HomeUI/m_labelGunName: Golden Revolver"));

		Play.Tap("UI/HomeUI", "OnCharChange");
		Play.Until(() => Play.Shows("UI/CharChangeUI/m_Name: Kid"));
		// One step right moves from Kid to Desert Kid, saved as character 2.
		Play.Tap("UI/CharChangeUI", "OnRight");
		Play.Tap("UI/CharChangeUI", "OnChangeBtn");
		Says("Applied.");
		Assert.Equal(2, r.character);
		Close();
		Play.Tap("UI/CharChangeUI", "OnClose");
		Play.Until(() => Play.Shows("UI/HomeUI/m_labelChar: Desert Kid"));

		Play.Tap("UI/HomeUI", "OnIcon");
		Play.Until(() => Play.Shows("UI/IconChangeUI/m_Name: Cowboy"));
		// One step right moves from Cowboy to Star, saved as icon 41.
		Play.Tap("UI/IconChangeUI", "OnRight");
		Play.Tap("UI/IconChangeUI", "OnChangeBtn");
		Says("Applied.");
		Assert.Equal(41, r.icon);
		// The header's icon sprite must change as well as the record.
		Assert.Equal("Star", Engine.FindByPath("UI/MainUI/m_icon").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void UpgradesRaiseTheGunAndCharacterWithTheEffect()
	{
		GameServer.Record r = Known("Smith");
		Play.ToMain("Smith");
		Play.Tap("UI/HomeUI", "ShowGunUpgradeUI");
		// Each upgrade costs 100 gold: 1,000 falls to 900 with the gun going from level 0 to 1,
		// then the character upgrade leaves 800.
		Assert.Contains("UI/GunUpgradeUI/m_Cost: 100", Player.Show());
		Play.Tap("UI/GunUpgradeUI", "OnUpgrade");
		Play.Until(() => Play.Shows("m_UpgradeEffectUI/m_desc: ALL STAT +2.00% | DAMAGE 42"));
		Assert.Contains("UI/HomeUI/m_labelGunLevel: Lv 1", Player.Show());
		Assert.Contains("UI/HomeUI/m_labelGunDamage: DAMAGE 42", Player.Show());
		Assert.Contains("m_lbGold: 900\n", Player.Show());
		Assert.Equal(1, r.guns[1010]);
		Play.Tap("UI/GunUpgradeUI", "OnClose");

		Play.Tap("UI/HomeUI", "ShowCharUpgradeUI");
		Play.Tap("UI/CharUpgradeUI", "OnUpgrade");
		Play.Until(() => Play.Shows("m_UpgradeEffectUI/m_desc: STAT +2.00% | HP 105"));
		Assert.Contains("UI/HomeUI/m_labelCharHP: HP 105", Player.Show());
		Assert.Equal(1, r.chars[1]);
		Assert.Equal(800, r.gold);
	}

	[Fact]
	public void StatPointsAreSpentThenResetForGold()
	{
		GameServer.Record r = Known("Trainer");
		// Two points, and 600 gold: enough for one 500-gold reset but not for a second.
		r.statPoints = 2; r.gold = 600;
		Play.ToMain("Trainer");
		Play.Tap("UI/HomeUI", "OnStatChange");
		Play.Until(() => Play.Shows("UI/StatusUI/totalCount: 2"));
		Play.Tap("UI/StatusUI/statusList1", "OnPlusButton");
		Play.Tap("UI/StatusUI", "OnOkButton");
		Says("Applied.");
		// One point on the second stat gives {0,1,0,0} and shows 0.5% for it.
		Assert.Equal(new[] { 0, 1, 0, 0 }, r.stats);
		Assert.Contains("UI/StatusUI/statusList1/count: 0.5%", Player.Show());
		Close();

		Play.Tap("UI/StatusUI", "SendStatusReset");
		// The reset price is 500: paying it takes gold from 600 to 100 and returns both points.
		Play.Until(() => Play.Shows("UI/prefabMessageBoxResource/m_ResourceGold/Label: 500"));
		Yes("UI/prefabMessageBoxResource");
		Play.Until(() => Play.Shows("UI/StatusUI/totalCount: 2"));
		Assert.Contains("m_lbGold: 100\n", Player.Show());
		Assert.Equal(2, r.statPoints);
		Assert.Equal(100, r.gold);
		Close();

		// Spent again, the reset is refused for the gold it costs.
		Play.Tap("UI/StatusUI/statusList1", "OnPlusButton");
		Play.Tap("UI/StatusUI", "OnOkButton");
		Says("Applied.");
		Close();
		Play.Tap("UI/StatusUI", "SendStatusReset");
		Play.Until(() => Play.Shows("UI/prefabMessageBoxResource/m_ResourceGold/Label: 500"));
		Yes("UI/prefabMessageBoxResource");
		// With 100 gold against the 500 price the reset is refused, and the spent point stays.
		Says("Not enough gold. Go to the shop?");
		Assert.Equal(new[] { 0, 1, 0, 0 }, r.stats);
	}
}
