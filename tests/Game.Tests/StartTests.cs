using UnityEngine;
using Xunit;

// Start-up, sign-in, login and the new player's way in (jobs 1-4).
public class StartTests
{
	[Fact]
	public void TitleLoadsEveryDocumentThenWaitsForTouch()
	{
		Play.Boot();
		Play.Until(() => Play.Shows("UI/Title/m_TouchLabel"));
		Assert.Contains("m_LoadingLabel: 100%", Player.Show());
		Assert.Equal("Revolver", Singleton<GunTable>.Instance.GetGunName(1010));
	}

	[Fact]
	public void KnownPlayerReachesMainWithTheServersWallet()
	{
		string id = Play.ToMain("Known");
		GameServer.Record r = Play.Server.Get(id);
		Assert.Equal(r.gold, Singleton<ResouceDB>.Instance.m_gold);
		Assert.Contains("m_lbGold: " + Singleton<Util>.Instance.GetNumberFormat(r.gold), Player.Show());
	}
}
