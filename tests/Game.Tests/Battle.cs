using System.Linq;
using UnityEngine;

// Plays the battle as the Player does: touches the parts that fit, loads, aims and fires.
public static class Battle
{
	static GameObject Part(string name)
	{
		GameObject pm = Engine.FindByPath("PartsMng");
		return pm == null ? null : Engine.AllObjects().FirstOrDefault(g => g.transform.parent == pm.transform && g.activeInHierarchy && g.name == name);
	}

	// Touches two fitting parts at a time until the gun is whole.
	public static void Assemble()
	{
		Play.Until(() => PlayMng.GetInstance() && PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING, 3000);
		var parts = Singleton<PlayerData>.Instance.selectGunParts.m_partsList;
		while (PlayMng.GetInstance().GetState() == PlayMng.PLAYER_STATE.ASSEMBLING)
		{
			GameObject a = parts.Keys.Select(k => Part(k.ToString())).FirstOrDefault(g => g != null && Part(parts[int.Parse(g.name)].ableparts.ToString()) != null);
			if (a == null) { Engine.Frame(); continue; }
			string b = parts[int.Parse(a.name)].ableparts.ToString(), made = parts[int.Parse(a.name)].result.ToString();
			Touch(a.name);
			Touch(b);
			Play.Until(() => Part(made) != null || PlayMng.GetInstance().GetState() != PlayMng.PLAYER_STATE.ASSEMBLING, 600);
		}
	}

	public static void Touch(string part)
	{
		Player.Touch("PartsMng/" + part);
		Engine.Frame();
	}

	// Loads, then fires when the marker is on the target (hit) or far from it (miss).
	public static void LoadAndAim()
	{
		Play.Until(() => Engine.FindByPath("UI/PlayMng/m_BulletLoad")?.activeInHierarchy == true, 600);
		Play.Tap("UI/PlayMng/m_BulletLoad", "OnClick");
	}

	public static void Fire(bool hit = true)
	{
		Play.Until(() =>
		{
			GameObject m = Engine.AllObjects().FirstOrDefault(g => g.activeInHierarchy && g.GetComponents<Marker>().Length > 0);
			return m != null && (hit ? Vector3.Distance(m.transform.localPosition, Vector3.zero) < 20 : Vector3.Distance(m.transform.localPosition, Vector3.zero) > 200);
		}, 1200);
		Play.Tap("UI/TargetMng/m_SpriteTarget", "OnClick");
	}

	// "Touch to continue" after a round.
	public static void GoOn()
	{
		Play.Until(() => Engine.FindByPath("UI/PlayUI/m_Touch")?.activeInHierarchy == true, 2400);
		Play.Tap("UI/PlayUI/m_Touch", "OnClick");
	}

	// From the main screen: a mode's tab and button, then the VS screen and the battle.
	public static void Start(string tab, string panel, string button)
	{
		Play.Tap("UI/MainUI", tab);
		Engine.RunSeconds(0.5f);
		Play.Tap(panel, button);
		Play.Until(() => Player.Scene == "VsUI");
		Play.Until(() => Player.Scene == "Battle");
	}

	// One round won: assembled, loaded, and shot until the enemy falls.
	public static void WinRound()
	{
		Assemble();
		LoadAndAim();
		while (Singleton<EnemyData>.Instance.m_hp > 0) Fire();
	}
}
