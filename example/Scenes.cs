// The three scenes in build order, built in code with the objects and fields that their scripts
// use, as the engine's scene files would set them.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Counts the buttons made since Begin; each gets the next slot in a grid of ten columns 1.2
	/// apart, from x -5.4 to 5.4, with rows rising by 1.2 from y -8.
	/// </summary>
	static int spot;
	/// <summary>
	/// The current scene's ButtonSound source, set by Begin and handed to the scripts' button
	/// fields, so Begin has to run first.
	/// </summary>
	static AudioSource sound;

	public static void Title ()
	{
		GameObject title = Begin ();
		// The start script sits on the UI root and gets its button as a field.
		title.AddComponent<start> ().buttonStart = Button ("buttonStart", title);
		Button ("Logo", title).AddComponent<Test> ();
		GameObject heart = Make ("Heart", title);
		// werrn refers to the sprite on the same Heart object.
		heart.AddComponent<guiHeart> ().werrn = heart.AddComponent<UISprite> ();
	}

	public static void Menu ()
	{
		GameObject ui = Begin ();
		// The menu scripts all go on the camera object made by Begin, which starts active.
		GameObject cam = Find ("Main Camera");
		GameObject background = Make ("Background", ui);
		// Only Background and MapScreen start shown, so the menu opens on the map.
		GameObject menu = Make ("Menu", ui, false);
		GameObject mapScreen = Make ("MapScreen", ui);
		GameObject storeScreen = Make ("StoreScreen", ui, false);
		GameObject propsScreen = Make ("PropsScreen", ui, false);
		GameObject gallery = Make ("IllustrationScreen", ui, false);
		GameObject achievements = Make ("AchievementScreen", ui, false);

		// The tabs, and their lit icons that can be tapped too.
		GameObject tabs = Make ("Tabs", ui);
		// Begin has just reset spot, so these five tabs take slots 0 to 4: x -5.4, -4.2, -3, -1.8
		// and -0.6, all at y -8.
		foreach (string tab in new[] { "Props", "Map", "store", "Illustratins", "Achievements" })
			Button (tab, tabs);
		MenuController menuController = cam.AddComponent<MenuController> ();
		menuController.button = sound;
		// The lit icons follow another order than the tab row: Props, Map, Illustratins,
		// Achievements, store; only Mapran starts shown, matching the visible MapScreen.
		menuController.icon = new[] { Button ("Propsran", tabs, false), Button ("Mapran", tabs), Button ("Illustratinsran", tabs, false), Button ("Achievementsran", tabs, false), Button ("storeran", tabs, false) };
		menuController.map = new[] { mapScreen };
		menuController.illustrationObjects = new[] { gallery };
		menuController.achievementObjects = new[] { achievements };
		menuController.backgroundObjects = new[] { background };
		menuController.storeObjects = new[] { storeScreen };
		menuController.menuObjects = new[] { menu };
		menuController.proObjects = new[] { propsScreen };

		store shop = cam.AddComponent<store> ();
		shop.button = sound;
		Button ("blue", storeScreen);
		Button ("red", storeScreen);
		// Each store panel starts hidden with two buttons inside it, which Game.Find can't reach
		// until the panel is shown.
		shop.stcheck = new[] { Panel ("stcheck1", storeScreen, "stcircle", "stfork"), Panel ("stcheck2", storeScreen, "stcircle2", "stfork2") };
		shop.nomoney = new[] { Panel ("nomoney", storeScreen, "nofork") };

		ProBoxController props = cam.AddComponent<ProBoxController> ();
		// Sold and sale markers come in pairs, red then blue, with sold hidden and sale shown.
		props.sellbox = new[] { Make ("redsold", storeScreen, false), Make ("redsale", storeScreen), Make ("bluesold", storeScreen, false), Make ("bluesale", storeScreen) };
		// Each locked marker is followed by its hidden hand button, red first.
		props.boxes = new[] { Make ("redlocked", propsScreen), Button ("handred", propsScreen, false), Make ("bluelocked", propsScreen), Button ("handblue1", propsScreen, false) };
		props.procheck = new[] { Panel ("procheck1", propsScreen, "procircle", "profork"), Panel ("procheck2", propsScreen, "procircle2", "profork2") };

		chmap map = cam.AddComponent<chmap> ();
		map.button = sound;
		map.blue = new GameObject[10];
		for (int i = 0; i < 10; i++)
			map.blue[i] = Button ("blue" + (i + 1), mapScreen, i == 0);
		map.checkmap = new GameObject[5];
		for (int i = 0; i < 5; i++)
			map.checkmap[i] = Panel ("checkmap" + (i + 1), mapScreen, "cmap" + (i + 1), "forkmap" + (i + 1));
		map.mapicon1 = Sprite ("mapicon1", mapScreen, "map");
		map.mapicon2 = Sprite ("mapicon2", mapScreen, "map");
		map.mapicon3 = Sprite ("mapicon3", mapScreen, "map");
		map.mapicon4 = Sprite ("mapicon4", mapScreen, "map");
		map.mapicon5 = Sprite ("mapicon5", mapScreen, "map");

		openill ill = cam.AddComponent<openill> ();
		foreach (string fish in new[] { "mulletbm", "rockbm", "horsebm", "horsefishbm", "mermaidbm", "lanternfishbm", "giraffefishbm", "catfishbm" })
			Button (fish, gallery);
		ill.illspeak = new GameObject[10];
		for (int i = 0; i < 10; i++)
			ill.illspeak[i] = Make ("illspeak" + i, gallery, false);
		// Illexit lives inside illspeak1, so it can only be tapped while that panel is shown.
		Button ("Illexit", ill.illspeak[1]);
		ModelRotator rotator = cam.AddComponent<ModelRotator> ();
		rotator.button = sound;
		rotator.HorizontalPivot = Make ("HorizontalPivot", gallery);
		rotator.VerticalPivot = Make ("VerticalPivot", gallery);
		foreach (string arrow in new[] { "Left", "Right", "Top", "Down" })
			Button (arrow, gallery);

		money coins = cam.AddComponent<money> ();
		GameObject balance = Make ("Coins", ui);
		// Five digit slots beside five sprites that all start at "0".
		coins.digits = new int[5];
		coins.money1 = Sprite ("money1", balance, "0");
		coins.money2 = Sprite ("money2", balance, "0");
		coins.money3 = Sprite ("money3", balance, "0");
		coins.money4 = Sprite ("money4", balance, "0");
		coins.money5 = Sprite ("money5", balance, "0");
		// digitObjects holds money2 to money5 only, four objects; money1 is left out.
		coins.digitObjects = new[] { coins.money2.gameObject, coins.money3.gameObject, coins.money4.gameObject, coins.money5.gameObject };

		cam.AddComponent<achset> ();
		cam.AddComponent<FishUnlocks> ();
		AchievementBadges badges = cam.AddComponent<AchievementBadges> ();
		// The black and QMark rows start shown, the ranbow and UnlockedIcons rows hidden, five
		// objects each.
		badges.black = Row ("black", achievements, true);
		badges.ranbow = Row ("ranbow", achievements, false);
		badges.QMark = Row ("QMark", achievements, true);
		badges.UnlockedIcons = Row ("UnlockedIcons", achievements, false);
	}

	public static void Stage ()
	{
		GameObject ui = Begin ();
		GameObject managerObject = Make ("GameManager");
		GameManager manager = managerObject.AddComponent<GameManager> ();
		// The catcher's bounds sit under GameManager at the origin: left at x -9, right at 8,
		// bottom at y -6, top at 0.
		manager.leftPoint = Make ("leftPoint", managerObject, true, -9f, 0f).transform;
		manager.rightPoint = Make ("rightPoint", managerObject, true, 8f, 0f).transform;
		manager.topPoint = Make ("topPoint", managerObject, true, 0f, 0f).transform;
		manager.bottomPoint = Make ("bottomPoint", managerObject, true, 0f, -6f).transform;

		// The catcher stands at (0, -4, 5), on the same z as the spawn points and the pearl.
		GameObject catcher = Make ("Player", null, true, 0f, -4f, 5f);
		catcher.tag = "Player";
		catcher.AddComponent<Animator> ();
		Collider box = catcher.AddComponent<Collider> ();
		box.isTrigger = true;
		box.size = new Vector3 (1.5f, 1f, 1f);
		PlayerControl player = catcher.AddComponent<PlayerControl> ();
		player.score = Make ("Score", ui).AddComponent<UILabel> ();
		player.score.text = "0";
		player.popScore = Make ("PopScore", ui).AddComponent<UILabel> ();
		player.gameManager = manager;
		player.playerMoveDegree = 0.1f;
		manager.player = player;

		GameObject spawner = Make ("Spawner");
		RandomSpawner spawn = spawner.AddComponent<RandomSpawner> ();
		spawn.boxarray = new GameObject[8];
		// Eight spawn points run along y 3 at x = i * 2 - 7, that is -7, -5 and so on up to 7.
		for (int i = 0; i < 8; i++)
			spawn.boxarray[i] = Make ("spawn" + (i + 1), spawner, true, i * 2f - 7f, 3f, 5f);
		spawn.Cube = new[] { Fish ("FishA", 60f), Fish ("FishD", 80f), Fish ("Mermaid_China", 120f) };

		// The pearl is a trigger 4 units right of the catcher's start, on the same y and z.
		GameObject pearl = Make ("Pearl", Make ("Pickups"), true, 4f, -4f, 5f);
		pearl.AddComponent<Collider> ().isTrigger = true;
		pearl.AddComponent<touch> ();
	}

	// A fish prefab: the fish with its tagged body and its bone, and beside it the shadow.
	static GameObject Fish (string species, float shadowScale)
	{
		GameObject school = Make (species);
		GameObject fish = Make ("fish", school);
		Animator anim = fish.AddComponent<Animator> ();
		anim.SetFloat ("ShadowScale", shadowScale);
		GameObject body = Make ("body", fish);
		body.tag = species;
		body.AddComponent<Collider> ();
		fish.AddComponent<FishControl> ().Bone = Make ("Bone", fish, true, 0.5f, 0f);
		ShadowControl shadow = Make ("shadow", school, true, 0f, -1f, 1f).AddComponent<ShadowControl> ();
		shadow.target = fish.transform;
		shadow.fishAnim = anim;
		// Taken out of the scene's objects, so the prefab is never updated, shown or found, only
		// copied; Instantiate points each copy's target and Bone at that copy's own objects.
		Engine.KeepAsPrefab (school);
		return school;
	}

	// Every scene has a camera, the button sound and the interface root.
	static GameObject Begin ()
	{
		// Resetting spot makes each scene's first button take the first slot, at (-5.4, -8).
		spot = 0;
		// The camera stands 10 units back on z.
		Make ("Main Camera", null, true, 0f, 0f, -10f).AddComponent<Camera> ();
		sound = Make ("ButtonSound").AddComponent<AudioSource> ();
		return Make ("UI Root");
	}

	static GameObject Find (string name)
	{
		// Unlike Game.Find, this matches inactive objects too.
		return Engine.Objects ().Find (go => go.name == name);
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true, float x = 0f, float y = 0f, float z = 0f)
	{
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// The position is local, so a child sits offset from its parent's position.
		go.transform.localPosition = new Vector3 (x, y, z);
		// A new object starts active, so only a hidden one changes here; while a scene builds, the
		// engine holds Awake back.
		go.SetActive (active);
		return go;
	}

	// A tap target at a spot of its own.
	static GameObject Button (string name, GameObject parent, bool active = true)
	{
		// Example: spot 12 goes to x = 2 * 1.2 - 5.4 = -3 and y = 1 * 1.2 - 8 = -6.8; hidden
		// buttons use up slots too.
		GameObject go = Make (name, parent, active, spot % 10 * 1.2f - 5.4f, spot / 10 * 1.2f - 8f);
		go.AddComponent<Collider> ();
		spot++;
		return go;
	}

	// A hidden confirm panel holding its buttons.
	static GameObject Panel (string name, GameObject parent, params string[] buttons)
	{
		// The panel is hidden but its buttons are not, so showing the panel alone brings them into
		// play.
		GameObject panel = Make (name, parent, false);
		foreach (string button in buttons)
			Button (button, panel);
		return panel;
	}

	static UISprite Sprite (string name, GameObject parent, string spriteName)
	{
		UISprite sprite = Make (name, parent).AddComponent<UISprite> ();
		sprite.spriteName = spriteName;
		return sprite;
	}

	static GameObject[] Row (string name, GameObject parent, bool active)
	{
		var row = new GameObject[5];
		for (int i = 0; i < 5; i++)
			row[i] = Make (name + (i + 1), parent, active);
		return row;
	}
}
