using UnityEngine;

/// <summary>
/// Does Unity's part: builds each scene's GameObjects and components and assigns the public fields
/// the scripts use, as the scene files would, and taps through them. The HUD lies around (0, 0)
/// before a camera at z -10; the level's world lies around x 100, out of the HUD's way.
/// </summary>
public static class Scenes {
	public const float Step = 0.05f;

	public static void Register()
	{
		Engine.AddScene("mainmenu", MainMenu);
		Engine.AddScene("levelselection", LevelSelection);
		Engine.AddScene("level1", Level1);
		// Its content is not in the scripts; only its name is loaded.
		Engine.AddScene("mission_failed", () => { });
	}

	// Runs frames for the given seconds.
	public static void Wait(float seconds)
	{
		for (float t = Step; t < seconds + Step / 2; t += Step)
			Engine.Frame(Step);
	}

	// Where the object shows on the screen, seen through the HUD camera.
	public static Vector3 ScreenPoint(GameObject target)
	{
		return GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>().WorldToScreenPoint(target.transform.position);
	}

	// A press of the mouse on the object, released a frame later.
	public static void Tap(GameObject target)
	{
		Vector3 point = ScreenPoint(target);
		Engine.SetMouse(true, point);
		Engine.Frame(Step);
		Engine.SetMouse(false, point);
		Engine.Frame(Step);
	}

	static GameObject Make(string name, float x, float y, float z = 0, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	// Something to tap: a sprite with a collider.
	static GameObject Pressable(string name, float x, float y, float z = 0, Transform parent = null)
	{
		GameObject go = Make(name, x, y, z, parent);
		go.AddComponent<Collider>();
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	static GameObject Button(string name, float x, float y, float z = 0, Transform parent = null)
	{
		GameObject go = Pressable(name, x, y, z, parent);
		go.AddComponent<DialogButton>();
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static void HUDCamera()
	{
		GameObject go = Make("HUDCamera", 0, 0, -10);
		go.tag = "HUDCamera";
		go.AddComponent<Camera>();
	}

	// Scene 0. The sound and music toggles wait behind the settings button.
	public static void MainMenu()
	{
		HUDCamera();
		GameObject menu = Make("menu", 0, 0);
		// The menu music plays on awake.
		menu.AddComponent<AudioSource>().Play();
		ButtonTapBehaviour tap = menu.AddComponent<ButtonTapBehaviour>();
		tap.adsm = menu.AddComponent<adsmanager>();
		tap.playButton = Button("play", 0, 2);
		tap.moreButton = Button("more", -3, 0);
		tap.rateUsButton = Button("rateus", 3, 0);
		tap.settingButton = Button("settings", 5, -4);
		tap.soundToggleButton = Hidden(Button("sound", 5, -4, 1));
		tap.musicToggleButton = Hidden(Button("music", 5, -4, 1));
		tap.exitButton = Button("exit", -5, -4);
		tap.exitPopUp = Hidden(Make("exitpopup", 0, -2));
		tap.exitYesButton = Button("yes", -1, 0, 0, tap.exitPopUp.transform);
		tap.exitNoButton = Button("no", 1, 0, 0, tap.exitPopUp.transform);
		tap.bgScreen = Hidden(Make("background", 0, 0, 5));
		tap.loadingScreen = Hidden(Make("loading", 0, 0, 5));
	}

	// Scene 1. Each lock lies over the level it bars.
	public static void LevelSelection()
	{
		HUDCamera();
		LevelSelectionBehaviour select = Make("levelselection", 0, 0).AddComponent<LevelSelectionBehaviour>();
		select.levels = new GameObject[StaticVariables.MaxLevels];
		select.locks = new GameObject[StaticVariables.MaxLevels - 1];
		for (int i = 0; i < select.levels.Length; i++) {
			select.levels[i] = Button("level" + (i + 1), 2 * i - 5, 1);
			select.levels[i].SetActive(i == 0);
		}
		for (int i = 0; i < select.locks.Length; i++)
			select.locks[i] = Make("lock" + (i + 1), 2 * i - 3, 1, -1);
		select.loadingScreen = Hidden(Make("loading", 0, 0, 5));
		select.mainmenu = Button("mainmenu", 0, -4);
	}

	// The first level. The gun aims along +z at the enemy; the crowd walks beside it.
	public static void Level1()
	{
		HUDCamera();
		GameObject player = Make("player", 100, 0, -10);
		GunHanddle gun = player.AddComponent<GunHanddle>();
		gun.action_camera = Make("actioncamera", 100, 2, -12).AddComponent<AS_ActionCamera>();
		GameObject controller = Make("controller", 100, 0, -10);

		GameObject fire = Pressable("fire", 3, -3);
		firetchbtn fireButton = fire.AddComponent<firetchbtn>();
		fireButton.fire = gun;
		fireButton.fire_b = fire;

		pausebtn pauser = Button("pause", 5, 4).AddComponent<pausebtn>();

		count_down count = Make("countdown", 0, 4).AddComponent<count_down>();
		count.my_cntrl = fireButton;
		count.pause1 = pauser;
		count.hit_check = gun.action_camera;
		count.my_skin = new GUISkin();

		GameObject crowd = Make("crowd", 104, 0);
		crowd.AddComponent<Collider>();
		Navigator walker = crowd.AddComponent<Navigator>();
		walker.navi = walker;
		walker.nav_agent = crowd.AddComponent<NavMeshAgent>();
		walker.anim_control = crowd.AddComponent<Animator>();
		walker.fpscontrl = gun;
		walker.ispause = pauser;
		walker.location = Make("crowdtarget", 104, 6, 6).transform;

		GameObject enemy = Make("enemy", 100, 0);
		enemy.tag = "Enemy";
		enemy.AddComponent<Collider>();
		enemy.AddComponent<enemy_1>().anim_control = enemy.AddComponent<Animator>();

		GameObject captive = Make("hostage", 98, 0);
		captive.AddComponent<hostage>().anim_control = captive.AddComponent<Animator>();
		Make("unityadds", 0, 0, 5).AddComponent<adscallunity>();
		Make("levelcheck", 0, 0, 5).AddComponent<level_check>();

		// The objective screen opens the level; its button lies on the objective menu.
		GameObject objectiveMenu = Make("objectivemenu", 0, 0, 1);
		info objective = Pressable("objective", 0, -3, -1, objectiveMenu.transform).AddComponent<info>();
		objective.player_gun = player;
		objective.p1 = controller.AddComponent<FPSController>();
		objective.p2 = controller.AddComponent<FPSInputController>();
		objective.p3 = gun;
		objective.fire = fire;
		objective.zoom1 = Make("zoom", -5, -3);
		objective.objective_menu = objectiveMenu;
		objective.pause12 = pauser.gameObject;
		objective.pauser = pauser;
		objective.nav1 = walker.nav_agent;
		objective.count = count;
	}
}
