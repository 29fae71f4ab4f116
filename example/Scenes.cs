using UnityEngine;

/// <summary>
/// Builds the scenes the scripts expect, as Unity loads them from the scene files: each object
/// named as the scripts look it up, and every public field of every script set.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("002", Title);
		Host.RegisterScene("Props", Mall);
		GameObject slot = Obj("CharacterSelect", null);
		slot.AddComponent<BoxCollider>();
		Obj("NickName", slot).AddComponent<UILabel>();
		GameObject del = Obj("Del", slot, 150f);
		del.AddComponent<BoxCollider>();
		del.AddComponent<DelCharacter>();
		Host.RegisterResource("Prefab/counter/CharacterSelect", slot);
	}

	static GameObject Obj(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	static GameObject Button(string name, GameObject parent, GameObject target, string method, bool active = true)
	{
		GameObject go = Obj(name, parent, active: active);
		go.AddComponent<BoxCollider>();
		UIButtonMessage message = go.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = method;
		return go;
	}

	static T Tween<T>(GameObject go, Vector3 from, Vector3 to, GameObject receiver, string call) where T : UITweener, new()
	{
		T tween = go.AddComponent<T>();
		tween.from = from;
		tween.to = to;
		tween.duration = 0.5f;
		tween.eventReceiver = receiver;
		tween.callWhenFinished = call;
		tween.enabled = false;
		return tween;
	}

	static GameObject Anchor()
	{
		GameObject camera = Obj("Camera", Obj("UI Root (2D)", null));
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraResolution>();
		return Obj("Anchor", camera);
	}

	static void Title()
	{
		GameObject anchor = Anchor();
		GameObject camera = anchor.transform.parent.gameObject;
		AudioSource music = camera.AddComponent<AudioSource>();

		GameObject intro = Obj("Caizhi", camera.transform.parent.gameObject, z: -5f);
		Caizhi_Animation caizhi = intro.AddComponent<Caizhi_Animation>();
		caizhi.caizhi = new GameObject[13];
		for (int i = 0; i < 13; i++) caizhi.caizhi[i] = Obj("Part" + i, intro, active: false);

		GameObject panel = Obj("Panel", anchor);
		GameObject log = Obj("Log", panel, 0f, 500f, -0.1f);
		LogoAnimation logo = log.AddComponent<LogoAnimation>();
		log.AddComponent<AudioSource>();
		Tween<TweenPosition>(log, new Vector3(0f, 500f, -0.1f), new Vector3(0f, 0f, -0.1f), log, "Show_41");
		GameObject logoUI = Obj("LogoUI", panel, 0f, 200f, -3f);

		GameObject start = Obj("StartButton", panel, 0f, -600f, active: false);
		Landing landing = start.AddComponent<Landing>();
		start.AddComponent<BoxCollider>().enabled = false;
		Tween<TweenPosition>(start, new Vector3(0f, -600f, 0f), new Vector3(0f, -200f, 0f), log, "Show_Youke");
		UIButtonMessage enter = start.AddComponent<UIButtonMessage>();
		enter.functionName = "EntranceGame";
		GameObject guest = Button("GuestButton", panel, start, "EntranceYoukeGame");
		guest.transform.localPosition = new Vector3(0f, -350f, 0f);
		guest.GetComponent<BoxCollider>().enabled = false;
		GameObject youke = Obj("Youke", guest, active: false);
		logo.camera = camera;
		logo.Button = start;
		logo.Youke = youke;

		GameObject counter = Obj("Counter", anchor, active: false);
		CounterHelper helper = counter.AddComponent<CounterHelper>();
		GameObject grid = Obj("Grid", counter, 0f, 200f);
		grid.AddComponent<UIGrid>();
		GameObject newButton = Obj("New", counter, 0f, -350f);
		newButton.AddComponent<BoxCollider>();
		GameObject x = Obj("X", counter, 280f, 420f);
		x.AddComponent<BoxCollider>();
		GameObject dialog = Obj("Dialog", counter, 1000f, -40f);
		GameObject confirm = Obj("ConfirmButton", dialog, -100f);
		confirm.AddComponent<BoxCollider>();
		GameObject cancel = Obj("CancelButton", dialog, 100f);
		cancel.AddComponent<BoxCollider>();
		GameObject uiPanel = Obj("UIpanel", counter);
		GameObject counterExit = Obj("Exit", counter, z: -10f, active: false);
		Button("Confirm", counterExit, counter, "ConfirmBtn");
		Button("Cancel", counterExit, counter, "CancelBtn");

		GameObject naming = Obj("Name", anchor, active: false);
		Obj("Input", naming).AddComponent<UIInput>();
		GameObject loading = Obj("Loading", anchor, active: false);
		GameObject exit = Obj("Exit", anchor, z: -10f, active: false);
		Button("Confirm", exit, start, "ConfirmButton");
		Button("Cancel", exit, start, "CancelButton");

		landing.goPanel = panel;
		landing.goUserNamePanel = naming;
		landing.m_mMusic = music;
		landing.tuichu = exit;
		landing.youKeUI = youke;
		landing.Youke_Btn = guest.GetComponent<BoxCollider>();
		landing.grid_0 = guest;
		landing.grid = grid;
		landing.goCounter = counter;
		landing.goLoadingUI = loading;
		landing.logoHide = new[] { log, logoUI, guest, youke };

		helper.go = grid;
		helper.goNamePanel = naming;
		helper.goNew = newButton;
		helper.goConfirmBtn = confirm;
		helper.goCancelBtn = cancel;
		helper.goDialogPanel = dialog;
		helper.goUIPanel = uiPanel;
		helper.goNewCounter = newButton;
		helper.goX = x;
		helper.Panel_UI = panel;
		helper.Logo = log;
		helper.LogoUI = logoUI;
		helper.tuichu = counterExit;
	}

	static void Mall()
	{
		GameObject anchor = Anchor();
		GameObject mall = Obj("MallUI", anchor);
		MallButton shop = mall.AddComponent<MallButton>();

		UISprite[] sprites = new UISprite[6];
		GameObject[] pages = new GameObject[3];
		string[] tabs = { "Props", "Gold", "Diamond" };
		string[][] offers =
		{
			new[] { "Challenge", "ChallengeFull", "Challenge_1", "Challenge_2", "Challenge_3" },
			new[] { "GoldOne", "GoldTwo", "GoldThree", "GoldFour", "GoldFive" },
			new[] { "DiamondOne", "DiamondTwo", "DiamondThree", "DiamondFour", "DiamondFive" },
		};
		for (int i = 0; i < 3; i++)
		{
			GameObject tab = Button(tabs[i] + "Button", mall, mall, tabs[i] + "Button");
			tab.transform.localPosition = new Vector3(-140f + 115f * i, 300f, 0f);
			sprites[2 * i] = Obj(tabs[i] + "Bag", tab).AddComponent<UISprite>();
			sprites[2 * i + 1] = Obj(tabs[i] + "Icon", tab).AddComponent<UISprite>();
			sprites[2 * i].enabled = i == 0;
			pages[i] = Obj(tabs[i] + "UI", mall, 0f, 10f, -1f, i == 0);
			Tween<TweenScale>(pages[i], new Vector3(0.8f, 0.8f, 1f), new Vector3(1f, 1f, 1f), null, null);
			for (int j = 0; j < 5; j++)
				Button(offers[i][j], pages[i], mall, offers[i][j]).transform.localPosition = new Vector3(0f, 150f - 80f * j, 0f);
		}
		GameObject marker = Obj("Marker", mall, -140f, 245f);
		UILabel gold = Obj("GoldLabel", mall, -200f, 420f).AddComponent<UILabel>();
		UILabel diamond = Obj("DiamondLabel", mall, 100f, 420f).AddComponent<UILabel>();

		GameObject barrier = Obj("Barrier", mall, z: -5f, active: false);
		GameObject window = Obj("Buy1", mall, z: -6f, active: false);
		GameObject buyUI = Obj("BuyUI", window, active: false);
		GameObject lack = Obj("LackGold", window, active: false);
		GameObject success = Obj("BuySuccessUI", window, active: false);
		GameObject successP = Button("SuccessReturn", window, mall, "SuccessReturn");
		Button("ConfirmBuyButton", window, mall, "ConfirmBuyButton").transform.localPosition = new Vector3(-100f, -150f, 0f);
		Button("CancelBuyButton", window, mall, "CancelBuyButton").transform.localPosition = new Vector3(100f, -150f, 0f);
		Button("FailedReturn", window, mall, "FailedReturn").transform.localPosition = new Vector3(0f, -250f, 0f);
		GameObject waiting = Obj("Waiting", window, active: false);
		GameObject failed = Obj("PowerFailed", window, active: false);

		GameObject giftBarrier = Obj("GiftBarrier", anchor, z: -7f, active: false);
		GameObject pack = Obj("ChaoZhi", anchor, 250f, 350f);
		ChaoZhiLiBao chaozhi = pack.AddComponent<ChaoZhiLiBao>();
		pack.AddComponent<TweenPosition>().enabled = false;
		pack.AddComponent<BoxCollider>();
		GameObject packSprite = Obj("ChaoZhiSprite", anchor, 250f, 350f);
		packSprite.AddComponent<UISprite>();

		GameObject gift = Obj("LiBao", anchor, z: -8f, active: false);
		LiBao liBao = gift.AddComponent<LiBao>();
		Button("Btn", gift, gift, "ChongZhi").transform.localPosition = new Vector3(0f, -200f, 0f);
		Button("Close", gift, gift, "CloseWindow").transform.localPosition = new Vector3(200f, 250f, 0f);
		GameObject animation = Obj("Animation", gift, active: false);
		UILabel giftGold = Obj("Gold", gift, -80f).AddComponent<UILabel>();
		giftGold.text = "1000";
		UILabel giftDiamond = Obj("Diamond", gift, 80f).AddComponent<UILabel>();
		giftDiamond.text = "10";

		GameObject floating = Obj("Giving", anchor, 0f, 100f, -9f);
		floating.AddComponent<UILabel>().text = "Giving";
		floating.AddComponent<GivingShow>();

		shop.m_sPropsBag = sprites[0];
		shop.m_sPropsIcon = sprites[1];
		shop.m_sGoldBag = sprites[2];
		shop.m_sGoldIcon = sprites[3];
		shop.m_sDiamondBag = sprites[4];
		shop.m_sDiamondIcon = sprites[5];
		shop.m_PropsUI = pages[0];
		shop.m_GoldUI = pages[1];
		shop.m_DiamondUI = pages[2];
		shop.m_Barrier = barrier;
		shop.m_BuyUI = buyUI;
		shop.m_BuySuccessUI = success;
		shop.m_GoldLabel = gold;
		shop.m_DiamondLabel = diamond;
		shop.m_LackGold = lack;
		shop.m_MallUI = mall;
		shop.mc_PropsUI = pages[0];
		shop.m_Buy1 = window;
		shop.m_MallMainUI = mall;
		shop.yidongBtn = marker;
		shop.SuccessP = successP;
		shop.confirmBtnLoding = waiting;
		shop.buyPowerFailed = failed;
		shop.liBao = gift;

		chaozhi.gBuyWindow = gift;
		chaozhi.gBarrier = giftBarrier;
		chaozhi.mSprite = packSprite;

		liBao.gBarrier = giftBarrier;
		liBao.goldAndDiamond = new[] { giftGold, giftDiamond };
		liBao.gAnimation = animation;
		liBao.mBtn = new[] { pack, packSprite };
		liBao.mallUI = mall;
	}
}
