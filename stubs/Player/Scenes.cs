// Stands in for the game's Unity scenes (the .unity files): the objects each scene holds and the inspector values the code needs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Adding a component gives each null inspector field a blank placeholder (a child named after the field), so the
// table holds only what those cannot give: the objects the code finds by type or name, arrays of the right length,
// settings, the prefabs' components, and objects that must start inactive. It reuses placeholders where it can.
public static class Scenes
{
	public static readonly Dictionary<string, Action> Table = new Dictionary<string, Action>
	{
		// The first scene (its name is not in the code): after a short delay its Fading fades to the loading scene, which opens Title.
		["Splash"] = () =>
		{
			SceneChange c = Go("Splash", typeof(SceneChange), typeof(Fading)).GetComponent<SceneChange>();
			c.NextSceneName = "Loading";
			c.Delay = 0.5f;
		},
		["Loading"] = () => Go("Loading", typeof(LoadingMng)),

		["Title"] = () =>
		{
			// The persistent objects (GameMng.ReStart destroys both before it reloads Title). DBController sits on a child of its
			// own: its request methods share names with the request controllers', and a message sent to those (e.g. the
			// leave box's "PanelCheck") must reach one component only.
			GameObject m = Go("Manager", typeof(Manager), typeof(GameMng), typeof(GooglePlayMng),
				typeof(UserRequestController), typeof(PVPRequestController), typeof(CamPaignRequestController),
				typeof(FollowRequestController), typeof(MiniGameRequestController), typeof(TimeMng), typeof(ActionPointTimer),
				typeof(GhostTimer), typeof(MiniGameTimer), typeof(UnityAds), typeof(OfferWallMng), typeof(AndroidMng),
				typeof(NotificationMng), typeof(HackingEventMng), typeof(ResourceChkMng), typeof(Fading), typeof(IosMng), typeof(TStoreMng));
			GameMng g = m.GetComponent<GameMng>();
			g.serverType = Player.ServerType;
			g.version = "1.0.0";
			// The prefabs: the placeholders moved under an inactive holder, so only their copies run.
			Transform assets = Off("Manager/Prefabs").transform;
			GameObject Prefab(GameObject p, params Type[] comps) { p.transform.parent = assets; return Add(p, comps); }
			Prefab(g.prefabExitMsgBox, typeof(MessageBoxExit), typeof(TweenAlpha));
			Prefab(g.prefabMessageBox, typeof(MessageBox), typeof(TweenAlpha));
			Prefab(g.prefabMessageBoxResource, typeof(MessageBoxResource), typeof(TweenAlpha));
			ServerSelectUI region = Prefab(g.prefabServerSelectUI, typeof(ServerSelectUI), typeof(TweenAlpha)).GetComponent<ServerSelectUI>();
			region.toggleList = Row<UIToggle>(g.prefabServerSelectUI, Names(typeof(DBController.LIVE_SERVER), 4));  // named after the regions
			foreach (UIToggle t in region.toggleList) { t.group = 1; t.onChange.Add(new EventDelegate(region, "OnSelect")); t.gameObject.AddComponent<UILabel>().text = t.name; }
			Prefab(g.prefabLoadingIndicator, typeof(LoadingIndicator));
			RecordUI rec = Prefab(g.prefabRecordUI, typeof(RecordUI), typeof(TweenAlpha)).GetComponent<RecordUI>();
			rec.m_Title = Row<UILabel>(g.prefabRecordUI, Num("m_Title", 13));  // RecordUI.TITLE order
			rec.m_Desc = Row<UILabel>(g.prefabRecordUI, Num("m_Desc", 13));
			Prefab(g.prefabShowURL, typeof(WebView));
			// Login addresses: every server type and live region points at the server stand-in.
			DBController db = Go("Manager/DBController", typeof(DBController)).GetComponent<DBController>();
			foreach (string f in new[] { "serverLoginIP", "liveServerLoginIP" }) Set(db, f, Enumerable.Repeat(Player.Host, 4).ToArray());
			foreach (string f in new[] { "serverLoginPort", "liveServerLoginPort" }) Set(db, f, Enumerable.Repeat((ushort)Player.Port, 4).ToArray());
			m.GetComponent<OfferWallMng>().HandlerName = "Manager";

			// DocsRoot reports its load to the components on its own object, so DocLoadMng joins the root DocsPinSetting names.
			GameObject d = Go("DocsPin", typeof(DocsPinSetting));
			Add(d.GetComponent<DocsPinSetting>().root.gameObject, typeof(DocLoadMng));
			UnityEngine.Object.DontDestroyOnLoad(d);

			Ui("Title", typeof(Title));
		},

		["MainUI"] = () =>
		{
			MainUI main = Ui("MainUI", typeof(MainUI)).GetComponent<MainUI>();
			string[] types = Names(typeof(MainUI.UITYPE), (int)MainUI.UITYPE.MAX);
			main.m_BtnList = types.Select(t => Go("UI/MainUI/Btn" + t + "/Icon").transform.parent.gameObject).ToArray();
			// The tab panels in UITYPE order, inactive until shown (null: the code has no class for that screen).
			Type[] panels = { typeof(HomeUI), typeof(CampaginUI), typeof(MiniGameUI), typeof(PVPUI), typeof(ShopUI), typeof(FollowUI),
				typeof(OptionUI), typeof(RankingUI), typeof(GunChangeUI), typeof(CharChangeUI), typeof(MailUI), typeof(IconChangeUI), typeof(AchieveUI), typeof(StatusUI), null };
			main.m_UiObjectList = types.Select((t, i) => Off("UI/" + (panels[i] == null ? t : panels[i].Name), panels[i])).ToArray();

			GameObject home = Go("UI/HomeUI");
			home.GetComponent<HomeUI>().m_LinkButtons = Row<TweenPosition>(home, Num("m_LinkButtons", 3), typeof(UISprite));
			Go("UI/HomeUI/m_LinkButtons0/Effect");
			HomeUI h = home.GetComponent<HomeUI>();  // the talk box's pop, the gun's kick and the character's shake
			Add(h.m_HomeTalkBox, typeof(TweenScale)); Add(h.m_spriteGun.gameObject, typeof(TweenScale)); Add(h.charDummy, typeof(TweenPosition));
			foreach (GameObject badge in new[] { h.m_alramAchieve, h.m_alramMail, h.m_alramStatus }) Add(badge, typeof(UILabel)).GetComponent<UILabel>().text = "N";
			MiniGameUI mini = Go("UI/MiniGameUI").GetComponent<MiniGameUI>();
			mini.m_CountSprite = Row<UISprite>(mini.gameObject, Num("m_CountSprite", 3));
			mini.m_ADText.transform.parent = mini.m_ADShow.transform;  // the ad button's caption
			Go("UI/PVPUI").GetComponent<PVPUI>().SelectArray = Names(typeof(PVPUI.PVP_TYPE), 4)
				.Select(t => Go("UI/PVPUI/" + t + "/Back2", typeof(TweenPosition)).transform.parent.gameObject).ToArray();
			ShopUI shop = Go("UI/ShopUI").GetComponent<ShopUI>();
			shop.toggleList = Row<UIToggle>(shop.gameObject, Names(typeof(ShopTable.Shop_Type), (int)ShopTable.Shop_Type.PREMIUM_CHAR + 1));
			shop.Tab1.onClick.Add(new EventDelegate(shop, "OnTab1Press"));  // the list's two tabs
			shop.Tab2.onClick.Add(new EventDelegate(shop, "OnTab2Press"));
			// Each ranking board's widgets (PVP_*, TIMEATTACK_*, WINS_*) under its board object (*_RankUI), shown one at a time.
			RankingUI rank = Go("UI/RankingUI").GetComponent<RankingUI>();
			foreach (FieldInfo f in typeof(RankingUI).GetFields())
				if (typeof(RankingUI).GetField(f.Name.Split('_')[0] + "_RankUI") is FieldInfo b && b != f && f.GetValue(rank) is UnityEngine.Object w)
					(w as GameObject ?? ((Component)w).gameObject).transform.parent = ((GameObject)b.GetValue(rank)).transform;
			Add(Inactive(rank.m_RankingReward), typeof(RankingReward), typeof(TweenAlpha));  // the reward info, shown on request
			// The language list writes the picked item to its label, then tells OptionUI.
			OptionUI opt = Go("UI/OptionUI").GetComponent<OptionUI>();
			opt.languagePopUP.onChange.Add(new EventDelegate(opt.langagueLabel, "SetCurrentSelection"));
			opt.languagePopUP.onChange.Add(new EventDelegate(opt, "OnChangeLangauage"));
			// The coupon window's prefab (its copies are the window), with the code field's label.
			CouponUI coupon = Add(Inactive(opt.CouponUIPrefab), typeof(CouponUI)).GetComponent<CouponUI>();
			coupon.m_Input.label = coupon.m_Input.transform.FindChild("Label").GetComponent<UILabel>();
			// The achievement row: its receive button's caption; the row under an inactive holder, so only its copies show.
			AchieveUI ach = Go("UI/AchieveUI").GetComponent<AchieveUI>();
			Add(ach.itemPrefab.transform.FindChild("GetBtn").gameObject, typeof(UILabel)).GetComponent<UILabel>().text = "Receive";
			ach.itemPrefab.transform.parent = Off("UI/AchieveUI/Prefabs").transform;
			Go("UI/StatusUI").GetComponent<StatusUI>().statusList = Row<Status_Item>(Go("UI/StatusUI"), Num("statusList", 4));
		},

		["Battle"] = () =>
		{
			PlayUI play = Ui("PlayUI", typeof(PlayUI)).GetComponent<PlayUI>();
			play.m_MuzzleParents = Row<Transform>(play.gameObject, Num("m_MuzzleParents", 4));
			Add(Inactive(play.m_Pause), typeof(PauseUI));
			Add(Inactive(play.m_TalkBox), typeof(EnemyTalk));  // the enemy's line after a round
			Inactive(play.m_Touch).AddComponent<UIButton>().onClick.Add(new EventDelegate(play, "GoNext"));  // "touch to go on"

			PlayMng pm = Go("UI/PlayMng", typeof(PlayMng)).GetComponent<PlayMng>();
			// The aim animation, whose event on PlayUI's object starts the aiming.
			Animator aim = Go("UI/PlayMng/FireButton", typeof(FireButton)).GetComponent<FireButton>().FireAni = play.gameObject.AddComponent<Animator>();
			aim.events.Add(("TakeAim", 1f, "ReadyFire"));
			// At its end FxCommon.ShowEnemy (on the same object) fails the round if the player fell meanwhile.
			play.gameObject.AddComponent<FxCommon>();
			aim.events.Add(("TakeAim", 1f, "ShowEnemy"));
			Add(Inactive(pm.m_BloodEffect), typeof(Animator));
			Add(Inactive(pm.m_BulletLoad), typeof(BulletLoadMng));  // the load window, shown after the assembly
			Inactive(pm.m_ExitButton).AddComponent<UIButton>().onClick.Add(new EventDelegate(play, "ExitBattle"));  // shown in the countdown
			pm.m_roundToStart.m_ObjList = Row(pm.m_roundToStart.gameObject, Names(typeof(RoundToStart.IMAGE_TYPE), 4));

			TargetMng target = Go("UI/TargetMng", typeof(TargetMng)).GetComponent<TargetMng>();
			target.MarkerCurveList = Row(Off("UI/TargetMng/Prefabs"), Num("Marker", TargetMng.CurveMax),
				typeof(TweenPosition), typeof(Marker), typeof(SphereCollider));
			Vector3[] from = { new Vector3(-300, 300, 0), new Vector3(300, -300, 0) };  // where the two markers start
			target.vPosType1 = target.vPosType2 = target.vPosType3 = target.vPosType4 = from;
			target.m_SpriteTarget.width = target.m_SpriteTarget.height = 250;  // the aim circle

			EnemyMng enemy = Go("EnemyMng", typeof(EnemyMng)).GetComponent<EnemyMng>();
			enemy.m_EnemyPartsList = Row<EnemyParts>(enemy.gameObject, Num("m_EnemyPartsList", 4));  // an enemy gun's 4 parts
			Inactive(enemy.m_DisconnectEnemy.gameObject);

			// Up to 10 parts on the table at the start; dummyN holds the places for N parts.
			PartsMng parts = Go("PartsMng", typeof(PartsMng)).GetComponent<PartsMng>();
			parts.partsList = Row<GunTouch>(parts.gameObject, Num("partsList", 10), typeof(Animator));
			foreach (GunTouch t in parts.partsList) t.m_collider = t.gameObject.AddComponent<BoxCollider>();  // the part's own touch area
			parts.dummy7 = Row<Transform>(parts.gameObject, Num("dummy7_", 7));
			parts.dummy8 = Row<Transform>(parts.gameObject, Num("dummy8_", 8));
			parts.dummy9 = Row<Transform>(parts.gameObject, Num("dummy9_", 9));
			parts.dummy10 = Row<Transform>(parts.gameObject, Num("dummy10_", 10));
			Go("PartGenerator", typeof(PartGenerator)).GetComponent<PartGenerator>().PartsList = parts.partsList;

			HeartMng heart = Go("UI/HeartMng", typeof(HeartMng)).GetComponent<HeartMng>();
			heart.PlayerHeart = Row(heart.gameObject, Num("PlayerHeart", 3), typeof(Animator));
			heart.EnemyHeart = Row(heart.gameObject, Num("EnemyHeart", 3), typeof(Animator));

			Go("UI/HelperMng", typeof(HelperMng));
			Go("UI/TutorialMng", typeof(TutorialMng));
			Go("EnemyCharControl", typeof(EnemyCharControl));
		},

		["VsUI"] = () => Ui("UIVS", typeof(UIVS), typeof(Animator)),
		["CartoonUI"] = () =>
		{
			CartoonUI c = Ui("CartoonUI", typeof(CartoonUI)).GetComponent<CartoonUI>();
			c.m_CartoonList = Row(c.gameObject, Num("m_CartoonList", 3));  // the cartoon's pages
			c.m_Input.transform.parent = c.m_NameInput.transform;  // the name field inside the name entry window
		},
		["WaitingRoom"] = () => Ui("WaitingRoom", typeof(WaitingRoom)),
		["WaitingRoomFriend"] = () => Ui("WaitingRoomFriend", typeof(WaitingRoomFriend)),
		["ResultUI"] = () => Go("UI", typeof(Camera), typeof(UICamera)),
		["PVP_ResultUI"] = () =>
		{
			// The promotion message's label under it; the revenge panel: each state's labels under that state's object.
			ResultUI_PVP r = Ui("ResultUI_PVP", typeof(ResultUI_PVP)).GetComponent<ResultUI_PVP>();
			r.m_labelGradeUpMessage.transform.parent = r.m_GradeUPMessage.transform;
			RevengeUI v = Add(r.m_Revenge, typeof(RevengeUI), typeof(TweenAlpha)).GetComponent<RevengeUI>();
			foreach ((UILabel l, GameObject o) in new[] { (v.loseExplain1, v.Lose_Obj), (v.loseExplain2, v.Lose_Obj), (v.winExplain1, v.Win_Obj), (v.winExplain2, v.Win_Obj),
				(v.timer, v.Inpo_Obj), (v.cancel, v.Cancel_Obj), (v.wait, v.Wait_Obj), (v.start, v.Start_Obj) }) l.transform.parent = o.transform;
		},
		["GhostMake_ResultUI"] = () => Ui("ResultUI_GhostMake", typeof(ResultUI_GhostMake)),
		["Result_Campaign"] = () =>
		{
			ResultUI_Campaign r = Ui("ResultUI_Campaign", typeof(ResultUI_Campaign)).GetComponent<ResultUI_Campaign>();
			Inactive(r.m_RouletteUI.gameObject);  // shown after a win
			Inactive(r.Master);  // the master's picture, on the chapter's last level
		},
		["Follow_ResultUI"] = () => Ui("ResultUI_Follow", typeof(ResultUI_Follow)),
		["MiniGame_Result"] = () =>
		{
			ResultUI_MiniGame r = Ui("ResultUI_MiniGame", typeof(ResultUI_MiniGame)).GetComponent<ResultUI_MiniGame>();
			r.m_AdText.transform.parent = r.m_RematchAD.transform;  // the ad rematch button's caption
		},
		["TimeAttack_Result"] = () =>
		{
			Result_TimeAttack r = Ui("Result_TimeAttack", typeof(Result_TimeAttack)).GetComponent<Result_TimeAttack>();
			r.m_labelRound = Row<UILabel>(r.gameObject, Num("m_labelRound", 4));
			r.m_labelBefore = Row<UILabel>(r.gameObject, Num("m_labelBefore", 5));
			r.m_Best = Row(r.gameObject, Num("m_Best", 5), typeof(TweenScale));  // rounds 1-4, then the total
		},
	};

	// The Resources prefabs that have components (the engine makes each on a blank placeholder prefab; other paths stay blank).
	public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>
	{
		["Prefab/AttendanceCheckUI"] = p =>
		{
			AttendanceCheckUI a = Add(p, typeof(AttendanceCheckUI), typeof(TweenAlpha)).GetComponent<AttendanceCheckUI>();
			a.ReciveEnable = Row(p, Num("ReciveEnable", 7));  // a week's days
			a.ReciveCheck = Row(p, Num("ReciveCheck", 7));
		},
		["Prefab/UI/GradeTableUI"] = p => Add(p, typeof(GradeTableUI), typeof(TweenAlpha)),
		["Prefab/UI/FlagChangeUI"] = p => Add(Add(p, typeof(FlagChangeUI), typeof(TweenAlpha)).GetComponent<FlagChangeUI>().m_ListView.itemPrefab, typeof(FlagItem)),
		["Prefab/UI/GunChangeDetail"] = p => Add(p, typeof(GunChangeDetail), typeof(TweenAlpha)),
		["Prefab/UI/PVPInfoDetail"] = p => Add(p, typeof(PVPInfoDetail), typeof(TweenAlpha)),
		["Prefab/UI/GunUpgradeUI"] = p => Add(p, typeof(GunUpgradeUI), typeof(TweenAlpha)),
		["Prefab/UI/CharUpgradeUI"] = p => Add(p, typeof(CharUpgradeUI), typeof(TweenAlpha)),
	};

	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	// The engine's scene loader: builds the named scene from the table.
	public static void Build(string scene)
	{
		made.Clear();
		Action build;
		if (Table.TryGetValue(scene, out build)) build();
		else Debug.LogError("Player: no scene named " + scene);
	}

	// The object at the path (its parents made as needed), with the components added.
	static GameObject Go(string path, params Type[] comps)
	{
		GameObject go;
		if (!made.TryGetValue(path, out go))
		{
			int cut = path.LastIndexOf('/');
			made[path] = go = new GameObject(path.Substring(cut + 1));
			if (cut > 0) go.transform.parent = Go(path.Substring(0, cut)).transform;
		}
		return Add(go, comps);
	}

	static GameObject Add(GameObject go, params Type[] comps)
	{
		foreach (Type t in comps) if (t != null && t != typeof(Transform)) go.AddComponent(t);
		return go;
	}

	static GameObject Off(string path, params Type[] comps) { return Inactive(Go(path, comps)); }

	static GameObject Inactive(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	// The scene's NGUI root: the UI camera GameMng puts its dialogs under, with the scene's panel under it.
	static GameObject Ui(string panel, params Type[] comps)
	{
		Go("UI", typeof(Camera), typeof(UICamera));
		return Go("UI/" + panel, comps);
	}

	// Children of the parent (a table object or a placeholder), one per name, with the components: an inspector array.
	static GameObject[] Row(GameObject parent, IEnumerable<string> names, params Type[] comps)
	{
		return names.Select(n =>
		{
			GameObject go = new GameObject(n);
			go.transform.parent = parent.transform;
			made[Engine.PathOf(go)] = go;
			return Add(go, comps);
		}).ToArray();
	}

	static T[] Row<T>(GameObject parent, IEnumerable<string> names, params Type[] more) where T : Component
	{
		return Row(parent, names, more.Prepend(typeof(T)).ToArray()).Select(g => g.GetComponent<T>()).ToArray();
	}

	// The enum's names for the values 0..n-1, in value order.
	static string[] Names(Type e, int n) { return Enumerable.Range(0, n).Select(i => Enum.GetName(e, i)).ToArray(); }

	static string[] Num(string name, int n) { return Enumerable.Range(0, n).Select(i => name + i).ToArray(); }

	// A private field, set as an inspector would.
	static void Set(object o, string field, object value)
	{
		o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
	}
}
