/*
 * Exercises the gameplay scene (index 2) through the info component on the objective object, which
 * references the pause controller, countdown, gun parts and the fire, pause and zoom buttons. The
 * constructor loads the scene for each test. Play taps through the objective screen and lets 0.3 s
 * run. Touch presses and releases a finger on Android over two frames, so the theories cover both
 * touch and mouse input. The tests check the countdown, shooting, Animator states of the crowd,
 * enemy and hostage, ads, scene changes and saved prefs.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	/// <summary>
	/// Reassigned on every Level call, so tests and the fire property always read objects from the
	/// latest load.
	/// </summary>
	info objective;

	public LevelTests()
	{
		Level();
	}

	/// <summary>
	/// Called again by the wide-screen test after it changes Screen size, so the button setup runs
	/// under the new dimensions.
	/// </summary>
	void Level()
	{
		Load(2);
		objective = GameObject.Find("objective").GetComponent<info>();
	}

	/// <summary>
	/// Looks the component up on each access, so it follows a reload of objective.
	/// </summary>
	firetchbtn fire { get { return objective.fire.GetComponent<firetchbtn>(); } }

	/// <summary>
	/// Reads the Animator's MovementState integer. The crowd test expects 0, then 1 after the shot,
	/// then 2 once hit.
	/// </summary>
	static int State(string name)
	{
		return GameObject.Find(name).GetComponent<Animator>().GetInteger("MovementState");
	}

	// A finger on the object, lifted a frame later, on a phone.
	static void Touch(GameObject target)
	{
		// Setting Android here is what routes input through the touch path instead of the mouse.
		Application.platform = RuntimePlatform.Android;
		Vector2 point = Scenes.ScreenPoint(target);
		Engine.SetTouches(new Touch { position = point, phase = TouchPhase.Began });
		// Began and Ended each get their own frame, so the release arrives as a separate event.
		Engine.Frame(Scenes.Step);
		Engine.SetTouches(new Touch { position = point, phase = TouchPhase.Ended });
		Engine.Frame(Scenes.Step);
	}

	void Play()
	{
		Scenes.Tap(objective.gameObject);
		// The 0.3 s wait is why the countdown test expects 9.5 to 9.8 s left from 10.
		Scenes.Wait(0.3f);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheObjectiveScreenPausesUntilItsButtonIsReleased(bool phone)
	{
		// On load the level is paused behind the objective menu, with the gun, the p1–p3 and count
		// components, and the controls all off.
		Assert.True(objective.pauser.pause && objective.objective_menu.activeSelf);
		Assert.False(objective.player_gun.activeSelf || objective.p1.enabled || objective.p2.enabled || objective.p3.enabled || objective.count.enabled);
		Assert.False(objective.fire.activeSelf || objective.pause12.activeSelf || objective.zoom1.activeSelf);
		if (phone)
			Touch(objective.gameObject);
		else
			Scenes.Tap(objective.gameObject);
		Assert.False(objective.pauser.pause || objective.objective_menu.activeSelf);
		Assert.True(objective.player_gun.activeSelf && objective.p1.enabled && objective.p2.enabled && objective.p3.enabled && objective.count.enabled);
		Assert.True(objective.fire.activeSelf && objective.pause12.activeSelf && objective.zoom1.activeSelf);
	}

	[Fact]
	public void TheCountdownShowsWholeSecondsThenGameOverAndFailsTheMission()
	{
		Scenes.Wait(1f);
		// A full second while paused leaves the timer untouched at 10.
		Assert.Equal(10f, objective.count.timeLeft);
		Play();
		Assert.InRange(objective.count.timeLeft, 9.5f, 9.8f);
		// Only whole seconds are drawn: about 9.7 s left shows as "9".
		Assert.Equal(new[] { "9" }, Engine.Labels);
		// Caps the frames at 300 so the loop ends even if "game over" never appears.
		for (int i = 0; i < 300 && !Engine.Labels.Contains("game over"); i++)
			Engine.Frame(Scenes.Step);
		Scenes.Wait(1.9f);
		// The scene named level1 (index 2) stays for 1.9 s after game over. By 2.1 s
		// mission_failed has loaded.
		Assert.Equal("level1", Application.loadedLevelName);
		Scenes.Wait(0.2f);
		Assert.Equal("mission_failed", Application.loadedLevelName);
	}

	[Fact]
	public void AMissedShotShowsOneAdAndFailsTheMission()
	{
		adscallunity ads = GameObject.Find("unityadds").GetComponent<adscallunity>();
		Play();
		// Pointing p3 straight up makes the shot miss.
		objective.p3.transform.forward = new Vector3(0, 1, 0);
		Scenes.Tap(objective.fire);
		float left = objective.count.timeLeft;
		Scenes.Wait(2.3f);
		// After a miss the countdown stops where it was.
		Assert.Equal(left, objective.count.timeLeft);
		Assert.Equal("level1", Application.loadedLevelName);
		Scenes.Wait(0.3f);
		Assert.Equal("mission_failed", Application.loadedLevelName);
		Assert.Equal(1, ads.shown);
	}

	[Fact]
	public void AShotOnTheEnemyKillsItAndLoadsNothing()
	{
		Play();
		Assert.Equal(0, State("enemy"));
		// A collision with an object named stone leaves the enemy's state at 0. Only the shot
		// changes it.
		GameObject.Find("enemy").SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("stone") });
		Engine.Frame(Scenes.Step);
		Assert.Equal(0, State("enemy"));
		Scenes.Tap(objective.fire);
		Assert.Equal(1, State("enemy"));
		Assert.True(objective.p3.action_camera.target_hit);
		Scenes.Wait(3f);
		Assert.Equal("level1", Application.loadedLevelName);
		// A hit shows no ad, unlike the miss.
		Assert.Equal(0, GameObject.Find("unityadds").GetComponent<adscallunity>().shown);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheFireButtonShootsOnceOnRelease(bool phone)
	{
		// The cast gives the conditional one delegate type for both the method group and
		// Scenes.Tap.
		System.Action<GameObject> press = phone ? (System.Action<GameObject>)Touch : Scenes.Tap;
		Play();
		press(objective.fire);
		Assert.True(fire.shoot && objective.p3.fire_touch);
		// After the first release the button's collider is off.
		Assert.False(objective.fire.GetComponent<Collider>().enabled);
		// Clearing fire_touch and pressing again shows that the second press no longer reaches p3.
		objective.p3.fire_touch = false;
		press(objective.fire);
		Assert.False(objective.p3.fire_touch);
	}

	[Fact]
	public void ADisabledFireButtonDoesNotShoot()
	{
		Play();
		// While disabled, a tap sets neither shoot nor fire_touch.
		fire.SetDisable(true);
		Scenes.Tap(objective.fire);
		Assert.False(fire.shoot || objective.p3.fire_touch);
	}

	[Fact]
	public void TheFireButtonRescalesForAWideScreen()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// Reloaded so the button lays itself out at 1920x1080, giving a 1.333 scale and an x of 4.
		Level();
		Transform button = objective.fire.transform;
		Assert.Equal(1.333f, button.localScale.x, 3);
		Assert.Equal(1.333f, button.localScale.y, 3);
		Assert.Equal(4f, button.localPosition.x, 3);
		fire.maintainAspectRation = false;
		button.localScale = new Vector3(1, 1, 1);
		// With maintainAspectRation off, this call rescales x to 1.333 and leaves y at the 1 it
		// was reset to.
		fire.makeMultiresolution(true, false);
		Assert.Equal(1.333f, button.localScale.x, 3);
		Assert.Equal(1f, button.localScale.y);
	}

	[Fact]
	public void ThePauseButtonStopsAndResumesTheCountdownAndTheCrowd()
	{
		Play();
		Transform crowd = GameObject.Find("crowd").transform;
		Scenes.Tap(objective.pause12);
		// Values are captured right after pausing.
		float left = objective.count.timeLeft, y = crowd.position.y;
		Scenes.Wait(1f);
		Assert.Equal(left, objective.count.timeLeft);
		Assert.Equal(y, crowd.position.y);
		Scenes.Tap(objective.pause12);
		Scenes.Wait(0.5f);
		// After resuming, the timer falls and the crowd's y rises again.
		Assert.True(objective.count.timeLeft < left && crowd.position.y > y);
	}

	[Fact]
	public void TheCrowdWalksRunsOnTheShotAndDiesWhenHit()
	{
		Play();
		Navigator crowd = GameObject.Find("crowd").GetComponent<Navigator>();
		Assert.Equal(0, State("crowd"));
		Assert.True(crowd.transform.position.y > 0 && crowd.transform.position.z > 0);
		Scenes.Tap(objective.fire);
		Assert.Equal(1, State("crowd"));
		// Running sets the nav agent's speed to 3.
		Assert.Equal(3f, crowd.nav_agent.speed);
		// Aims p3 at the crowd and shoots directly, bypassing the button.
		objective.p3.transform.forward = crowd.transform.position - objective.p3.transform.position;
		objective.p3.Shoot();
		Engine.Frame(Scenes.Step);
		// The position one frame after the hit must not change during the next second.
		Vector3 at = crowd.transform.position;
		Scenes.Wait(1f);
		Assert.Equal(2, State("crowd"));
		Assert.Equal(0f, crowd.nav_agent.speed);
		Assert.Equal(at, crowd.transform.position);
	}

	[Fact]
	public void TheHostageDiesSevenSecondsIn()
	{
		// There is no Play call, so the hostage timer runs while the objective screen is paused.
		// The state changes between 6.8 and 7.1 s.
		Scenes.Wait(6.8f);
		Assert.Equal(0, State("hostage"));
		Scenes.Wait(0.3f);
		Assert.Equal(1, State("hostage"));
	}

	[Fact]
	public void EachLoadSavesTheSceneIndex()
	{
		// The constructor's Load(2) alone wrote current_level as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("current_level"));
	}

	[Fact]
	public void ResetRestoresTheGameStateButNotTheUnlockedLevels()
	{
		// The pref is set to 4 to show that reset leaves it alone while
		// StaticVariables.unlockedLevel goes back to 1.
		PlayerPrefs.SetInt("UnlockedLevel", 4);
		StaticVariables.currentLevel = StaticVariables.unlockedLevel = StaticVariables.mScore = StaticVariables.wolfNumber = 4;
		StaticVariables.mHealth = StaticVariables.score_increment = StaticVariables.health_decrement = 4;
		StaticVariables.ColliderCounter = StaticVariables.CrossHurdle = StaticVariables.CarrotCount = StaticVariables.TreeCount = 4;
		StaticVariables.isGameComplete = StaticVariables.isHorseMoving = StaticVariables.isHorseDead = StaticVariables.game_Pause = true;
		StaticVariables.isHorseAnimatingJumporRearUp = StaticVariables.isStandAnimRunning = true;
		StaticVariables.reset();
		// After reset: currentLevel, unlockedLevel and wolfNumber are 1, mHealth is 100,
		// score_increment is 5, health_decrement is 10, and the score and counters are 0.
		Assert.Equal(new[] { 1, 1, 0, 1, 100, 5, 10, 0, 0, 0, 0 }, new[] { StaticVariables.currentLevel, StaticVariables.unlockedLevel, StaticVariables.mScore, StaticVariables.wolfNumber,
			StaticVariables.mHealth, StaticVariables.score_increment, StaticVariables.health_decrement,
			StaticVariables.ColliderCounter, StaticVariables.CrossHurdle, StaticVariables.CarrotCount, StaticVariables.TreeCount });
		Assert.False(StaticVariables.isGameComplete || StaticVariables.isHorseMoving || StaticVariables.isHorseDead || StaticVariables.game_Pause
			|| StaticVariables.isHorseAnimatingJumporRearUp || StaticVariables.isStandAnimRunning);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel"));
	}
}
