/*
 * Builds the example's content for the engine stub. Each menu, hero and model hierarchy is made
 * once and turned into a prefab. Six levels are then registered, whose build actions create scene
 * objects and instantiate those prefabs. Start must run before any Device command, since it resets
 * the engine and loads the Menu level. Gui places a GUITexture by pixel centre and size, Script
 * adds a script with placeholder art, Column makes a column of buttons into named fields, and Page
 * makes a tagged page prefab. Scripts are wired through their public fields, set directly or by
 * reflection on the field's name.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the Unity editor would hold: the levels in build order and the prefabs, with the names,
/// tags, positions and inspector values the scripts expect. GUI sizes and positions are in pixels
/// of the 480 x 320 screen.
/// </summary>
public static class Game
{
	/// <summary>Builds everything anew, loads level 0 (Menu) and runs its first frame.</summary>
	public static void Start()
	{
		// Reset comes first because AddLevel appends. Without it, the levels of an earlier Start
		// would keep indices 0 to 5 and these would follow them.
		Engine.Reset();
		GameObject loadingBar = LoadingBar();
		GameObject campGameSet = Prefab(Make("CampGameSet"));
		campGameSet.AddComponent<CampGameSet>().canBill = true;
		GameObject solo = Solo(loadingBar, campGameSet);
		// Solo is made before MenuButtons because the buttons hold it as SoloGamePrefab; the
		// reference back is set once both exist.
		GameObject menuButtons = MenuButtons(solo, campGameSet);
		solo.GetComponent<Menu_Solo>().MenuButtonsPrefab = menuButtons;

		GameObject pause = Make("Menu_Pause");
		Menu_Pause menuPause = Script<Menu_Pause>(pause);
		// Four buttons down from y 220, 30 pixels apart (24 high plus 6): 220, 190, 160 and 130.
		Column(menuPause, pause.transform, 240, 220, 160, 24, "BackToGame", "Dostijenia", "Options", "QuitToMainMenu");
		menuPause.DostijeniaPref = Page("PauseDostijeniaPage", "Untagged");
		menuPause.OptionsPref = Page("PauseOptionsPage", "Untagged");
		menuPause.LoadingBar = loadingBar;
		// Made a prefab only after its buttons exist, since MakePrefab takes the hierarchy present
		// at the call.
		Prefab(pause);
		// The order Bill, Frensis, Zoi, Luis matches the spawn points and playerObject fields that
		// Camp fills by index.
		GameObject[] heroes = { Hero("Bill", pause), Hero("Frensis", pause), Hero("Zoi", pause), Hero("Luis", pause) };
		GameObject[] models = new GameObject[10];
		for (int i = 0; i < models.Length; i++) models[i] = Prefab(Make("Model" + (i + 1)));

		Engine.AddLevel("Menu", () =>
		{
			Make("PlayVideo").AddComponent<PlayVideo>();
			Object.Instantiate(menuButtons);
		});
		// Levels 1 to 5 are C1_P1 to C1_P5, and only parts 1 and 5 use the loader. Each lambda
		// keeps its own value of loader because it is declared in the loop body, while part is one
		// variable shared by every pass of the for loop.
		for (int part = 1; part <= 5; part++)
		{
			bool loader = part == 1 || part == 5;
			Engine.AddLevel("C1_P" + part, () => Camp(loader, heroes, models));
		}
		// Loading builds the Menu and calls Awake; the frame after it runs each new script's Start
		// and then its Update.
		Engine.LoadLevel(0);
		Engine.Frame(Device.FrameTime);
	}

	private static void Camp(bool loader, GameObject[] heroes, GameObject[] models)
	{
		Make("startCamera").AddComponent<Camera>();
		Transform[] spawns = new Transform[4];
		for (int i = 0; i < spawns.Length; i++)
		{
			spawns[i] = Make("Spawn" + heroes[i].name).transform;
			// Spawns stand 10 apart at x 0, 10, 20 and 30, each named Spawn plus the hero prefab's
			// name.
			spawns[i].position = new Vector3(10 * i, 1, 0);
		}
		if (loader)
		{
			InstModelsInCampGame camp = Make("CampLoader").AddComponent<InstModelsInCampGame>();
			// Model i goes into the field pref_i by name, so the loader type needs public fields
			// pref_1 to pref_10.
			for (int i = 0; i < models.Length; i++) camp.GetType().GetField("pref_" + (i + 1)).SetValue(camp, models[i]);
			camp.playerSpawn_Bill = spawns[0];
			camp.playerSpawn_Frensis = spawns[1];
			camp.playerSpawn_Zoi = spawns[2];
			camp.playerSpawn_Luis = spawns[3];
			camp.playerObject_Bill = heroes[0];
			camp.playerObject_Frensis = heroes[1];
			camp.playerObject_Zoi = heroes[2];
			camp.playerObject_Luis = heroes[3];
		}
		else
		{
			// Without the loader, Bill is instantiated directly. The copy's children keep their
			// names, so its player is still named Player and is moved to the first spawn.
			Object.Instantiate(heroes[0]);
			GameObject.Find("Player").transform.position = spawns[0].position;
		}
		GameObject ball = Make("Ball");
		ball.transform.position = new Vector3(0, 0.5f, 20);
		ball.AddComponent<Collider>();
		ball.AddComponent<RollABall>().speed = 10;
		GameObject view = Make("BallCamera");
		view.transform.position = new Vector3(0, 3, 10);
		view.AddComponent<Camera>();
		// The ball camera starts 10 behind and 3 above the ball at (0, 0.5, 20) and gets the ball
		// as its target.
		view.AddComponent<SmoothFollow2D>().target = ball.transform;
	}

	private static GameObject LoadingBar()
	{
		GameObject bar = Make("Loading_Bar");
		Loading_Bar script = bar.AddComponent<Loading_Bar>();
		script.Background = Gui("Background", bar.transform, 240, 160, 480, 320);
		script.StatLoading = Gui("LoadingStat2", bar.transform, 240, 30, 0, 8);
		// Zero width plus this inset gives a rect from x 240 - 71 = 169, 142 pixels wide and 8
		// high, centred on x 240.
		script.StatLoading.pixelInset = new Rect(-71, 0, 142, 0);
		string[] labels = { "Bill", "Bill2", "Frensis", "Frensis2", "Zoi", "Zoi2", "Luis", "Luis2" };
		for (int i = 0; i < labels.Length; i++)
		{
			GameObject label = Make(labels[i], bar.transform);
			// Set as screen fractions, not the pixels Gui takes. i / 2 picks the column and i % 2
			// the row, so Bill is at (0.1, 0.3), Bill2 at (0.1, 0.25) and Frensis at (0.3, 0.3).
			label.transform.position = new Vector3(0.1f + 0.2f * (i / 2), 0.3f - 0.05f * (i % 2), 0);
			label.AddComponent<GUIText>();
		}
		return Prefab(bar);
	}

	private static GameObject Solo(GameObject loadingBar, GameObject campGameSet)
	{
		GameObject solo = Make("Menu_Solo");
		Menu_Solo menu = Script<Menu_Solo>(solo);
		Transform t = solo.transform;
		// Labels sit at x 180 with their chosen values to the right, in rows 15 or 16 pixels
		// apart.
		menu.DifficultGUI = Gui("DifficultGUI", t, 180, 193, 80, 10);
		menu.CampaningGUI = Gui("CampaningGUI", t, 180, 178, 80, 10);
		menu.PartGUI = Gui("PartGUI", t, 180, 162, 80, 10);
		menu.HeroGUI = Gui("HeroGUI", t, 180, 146, 80, 10);
		menu.DifficultChoosen = Gui("DifficultChoosen", t, 282, 193, 53, 10);
		menu.CampaningChoosen = Gui("CampaningChoosen", t, 276, 178, 62, 10);
		menu.PartChoosen = Gui("PartChoosen", t, 277, 162, 62, 10);
		menu.HeroChoosen = Gui("HeroChoosen", t, 296, 146, 22, 8);
		menu.StartGameButton = Gui("StartGameButton", t, 400, 40, 100, 30);
		menu.BackButton = Gui("BackButton", t, 80, 40, 100, 30);
		// LevelPicture is kept in no field; it is only a child of the menu.
		Gui("LevelPicture", t, 120, 250, 160, 80);

		GameObject difficult = Make("DifficultPage");
		Column(Script<Sub_Difficult>(difficult), difficult.transform, 420, 290, 100, 20, "EasyButton", "NormalButton", "MasterButton", "ExpertButton");
		menu.DifficultPrefab = Page(difficult);
		GameObject campaign = Make("CampaningPage");
		Column(Script<Sub_Campaning>(campaign), campaign.transform, 420, 290, 100, 20, "NoMercyButton", "FlyingButton", "DeadBringButton", "DeathInAirButton", "BloodingButton", "DjertvaButton", "DopCampaningButton");
		menu.CampaningPrefab = Page(campaign);
		GameObject part = Make("NoMercyPage");
		Column(Script<Sub_NoMercy>(part), part.transform, 420, 290, 100, 20, "ApartamentsButton", "MetroButton", "UndergroundButton", "HospitalButton", "RoofButton");
		// One prefab serves as both NoMercyPrefab and PartPrefab.
		menu.NoMercyPrefab = menu.PartPrefab = Page(part);
		GameObject hero = Make("HeroPage");
		Sub_Hero heroes = Script<Sub_Hero>(hero);
		Column(heroes, hero.transform, 420, 290, 100, 20, "BillButton", "ZoiButton", "FrensisButton", "LuisButton", "RandomButton");
		heroes.HeroPicture = Gui("HeroPicture", hero.transform, 300, 260, 100, 80);
		menu.HeroPrefab = Page(hero);
		menu.FlyingPrefab = Page("FlyingPage", "MenuSegment");
		menu.DeadBringPrefab = Page("DeadBringPage", "MenuSegment");
		menu.DeathInAirPrefab = Page("DeathInAirPage", "MenuSegment");
		menu.BloodingPrefab = Page("BloodingPage", "MenuSegment");
		menu.DjertvaPrefab = Page("DjertvaPage", "MenuSegment");
		menu.DopCampaningPrefab = Page("DopCampaningPage", "MenuSegment");
		menu.LoadBar = loadingBar;
		menu.CampGameSet_Obj = campGameSet;
		return Prefab(solo);
	}

	private static GameObject MenuButtons(GameObject solo, GameObject campGameSet)
	{
		GameObject menu = Make("Menu_Buttons");
		menu.tag = "MenuButton";
		Menu_Buttons buttons = Script<Menu_Buttons>(menu);
		// Eight buttons down from y 290, 30 apart, so QuitButton ends at 290 - 7 * 30 = 80.
		Column(buttons, menu.transform, 80, 290, 120, 24, "PlayCampButton", "BattleButton", "SurvivalButton", "SoloGameButton", "DostijeniaButton", "OptionsButton", "AdventureButton", "QuitButton");
		buttons.PlayCampPrefab = Page("PlayCampPage", "MenuSegment");
		buttons.BattlePrefab = Page("BattlePage", "MenuSegment");
		buttons.SurvivalPrefab = Page("SurvivalPage", "MenuSegment");
		buttons.SoloGamePrefab = solo;
		buttons.DostijeniaPrefab = Page("DostijeniaPage", "MenuSegment");
		buttons.OptionsPrefab = Page("OptionsPage", "MenuSegment");
		buttons.AdventurePrefab = Page("AdventurePage", "MenuSegment");
		GameObject quit = Make("Menu_Quit");
		Menu_Quit dialog = Script<Menu_Quit>(quit);
		dialog.Acept = Gui("Acept", quit.transform, 300, 100, 70, 30);
		dialog.Discard = Gui("Discard", quit.transform, 380, 100, 70, 30);
		buttons.QuitPrefab = Prefab(quit);
		buttons.CampGameSet_Obj = campGameSet;
		return Prefab(menu);
	}

	/// <summary>A hero: the player with camera and movement, the flashlight, and the GUI (joystick, rotate zone, HUD, health).</summary>
	private static GameObject Hero(string name, GameObject pause)
	{
		GameObject root = Make(name);
		GameObject player = Make("Player", root.transform);
		TouchMovementController movement = player.AddComponent<TouchMovementController>();
		GameObject view = Make("PlayerCamera", player.transform);
		// Eye height: 1.6 above the player, in the player's local space.
		view.transform.localPosition = new Vector3(0, 1.6f, 0);
		view.AddComponent<Camera>();
		GameObject water = Make("Water", root.transform);
		water.transform.position = new Vector3(0, -1, 0);
		view.AddComponent<ObliqueNear>().plane = water.transform;
		GameObject flashlight = Make("Flashlight", root.transform);
		Light light = flashlight.AddComponent<Light>();
		// The flashlight starts at zero intensity.
		light.intensity = 0;
		FollowTransform follow = flashlight.AddComponent<FollowTransform>();
		follow.targetTransform = view.transform;
		follow.faceForward = true;

		Transform gui = Make("GUI", root.transform).transform;
		GUITexture stick = Gui("MoveJoystick", gui, 70, 70, 0, 0);
		// The scale is zero, so the 64 by 64 inset alone sets the size. The stick covers 38 to 102
		// on both axes around (70, 70), and the boundary lets it move 40 pixels each way.
		stick.pixelInset = new Rect(-32, -32, 64, 64);
		movement.moveJoystick = stick.gameObject.AddComponent<Joystick>();
		movement.moveJoystick.boundary.min = new Vector2(-40, -40);
		movement.moveJoystick.boundary.max = new Vector2(40, 40);
		movement.MJObject = stick.gameObject;
		movement.rotateZone = Gui("RotateZone", gui, 240, 200, 200, 160);
		movement.cameraRotate = view.transform;

		GameObject hud = Make("PlayerBar", gui);
		PlayerBar bar = Script<PlayerBar>(hud);
		bar.MenuPause = pause;
		bar.PersonTexture = Gui("PersonTexture", hud.transform, 30, 290, 40, 40);
		bar.LightGui = Gui("LightGui", hud.transform, 30, 240, 40, 40);
		bar.LightObjec = light;
		bar.FireButton = Gui("FireButton", hud.transform, 440, 60, 60, 60);
		bar.ReloadButton = Gui("ReloadButton", hud.transform, 370, 60, 60, 40);
		// The three weapon-slot buttons at x 440, from y 290 down, 30 apart.
		Column(bar, hud.transform, 440, 290, 60, 24, "FWGui", "SWGui", "TWGui");
		bar.FirstWeapon = Weapon("FirstWeapon", hud.transform, true);
		bar.SecondWeapon = Weapon("SecondWeapon", hud.transform, true);
		// The third weapon gets a fire clip but no reload clip.
		bar.ThirdWeapon = Weapon("ThirdWeapon", hud.transform, false);

		GameObject health = Make("PlayerHealth", gui);
		PlayerHealth display = Script<PlayerHealth>(health);
		display.curPlayerHealth = 100;
		display.HealthGUI = Gui("HealthGUI", health.transform, 240, 20, 120, 20);
		display.HealthLine = Gui("HealthLine", health.transform, 240, 20, 0, 8);
		display.HealthLine.pixelInset = new Rect(-47, 0, 94, 0);
		display.HealthText = Make("HealthText", health.transform).AddComponent<GUIText>();
		display.HealthText.transform.position = new Vector3(0.35f, 0.06f, 0);
		return Prefab(root);
	}

	private static GameObject Weapon(string name, Transform parent, bool reload)
	{
		Animation animation = Make(name, parent).AddComponent<Animation>();
		// Stored under the key "fire", while the clip itself is named, for example,
		// FirstWeapon_fire.
		animation.AddClip(new AnimationClip { name = name + "_fire" }, "fire");
		if (reload) animation.AddClip(new AnimationClip { name = name + "_reload" }, "reload");
		return animation.gameObject;
	}

	private static GameObject Make(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the top of the scene.
		go.transform.parent = parent;
		return go;
	}

	private static GameObject Prefab(GameObject root)
	{
		// The whole hierarchy leaves the scene and is marked as a prefab, so it stays out of
		// Engine.Objects until instantiated.
		return Engine.MakePrefab(root);
	}

	/// <summary>A plain page prefab that shows one texture beside the buttons.</summary>
	private static GameObject Page(string name, string tag)
	{
		GameObject page = Make(name);
		// The page's only child: a texture named after the page, 200 by 120, centred at (330,
		// 230).
		Gui(name + "Texture", page.transform, 330, 230, 200, 120);
		page.tag = tag;
		return Prefab(page);
	}

	private static GameObject Page(GameObject page)
	{
		// For a page already built with its buttons; the tag here is always MenuSegment.
		page.tag = "MenuSegment";
		return Prefab(page);
	}

	private static GUITexture Gui(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject go = Make(name, parent);
		// Pixels become screen fractions: (240, 160) sized 480 by 320 gives position (0.5, 0.5)
		// and scale (1, 1), which GetScreenRect turns back into the full screen.
		go.transform.position = new Vector3(x / Screen.width, y / Screen.height, 0);
		go.transform.localScale = new Vector3(width / Screen.width, height / Screen.height, 0);
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.texture = new Texture { name = name };
		return texture;
	}

	/// <summary>The script with an AudioSource, and a blank placeholder in each of its Texture and AudioClip fields.</summary>
	private static T Script<T>(GameObject go) where T : MonoBehaviour
	{
		go.AddComponent<AudioSource>();
		T script = go.AddComponent<T>();
		// GetFields gives only public fields. Only fields typed exactly Texture or AudioClip get a
		// placeholder, named after the field.
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
		}
		return script;
	}

	/// <summary>Buttons named after the script's fields, one under another from (x, y), each set in its field.</summary>
	private static void Column(MonoBehaviour script, Transform parent, float x, float y, float width, float height, params string[] fields)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			// Each name must be a public field of the script's type that takes a GUITexture.
			// Button i sits height + 6 below the one before, so 20-high buttons from y 290 land at
			// 290, 264 and 238.
			script.GetType().GetField(fields[i]).SetValue(script, Gui(fields[i], parent, x, y - i * (height + 6), width, height));
		}
	}
}
