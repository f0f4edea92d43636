/*
 * Builds each game script as the example does, drives the player loop frame by frame, then checks
 * scene state, static flags, the prefs file and console output. The constructor empties the loop's
 * shared state and the prefs file and redirects Console, so every test starts at time 0 in an
 * empty scene. Time advances 0.02 a frame, so a test's waits add up to exact frame counts. Static
 * game fields are not reset by PlayerLoop.Clear, so tests that read them set them first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's scripts in the scene the example builds, on the stand-in's player loop. One class, so no test runs beside another.
public class GameTests {
	/// <summary>
	/// Each test gets its own writer, so output checks see only that test's prints.
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests () {
		PlayerLoop.Clear();
		// With the file gone, checks on PlayerPrefs.txt see only what this test saved.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
	}

	static T Build<T> () where T : MonoBehaviour { return (T)Program.Build(typeof(T)); }

	/// <summary>
	/// Input lasts one frame, so each click or key press is followed by exactly one frame.
	/// </summary>
	static void Click (float x, float y) {
		PlayerLoop.Click(x, y);
		PlayerLoop.Frame();
	}

	static void Press () {
		PlayerLoop.Press(KeyCode.Escape);
		PlayerLoop.Frame();
	}

	/// <summary>
	/// GetComponentsInChildren walks transform.children, so a component on this child counts for
	/// the parent while both are active.
	/// </summary>
	static GameObject Below (GameObject parent, Type component) {
		GameObject child = new GameObject(parent.name + " child");
		child.transform.parent = parent.transform;
		child.AddComponent(component);
		return child;
	}

	static void Hit (MonoBehaviour script, string tag) {
		// Sent directly, outside any frame, so the script is hit even before its Start has run.
		script.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("other") { tag = tag } });
	}

	/// <summary>
	/// The trailing space keeps, for example, "Main" from matching "MainTitle". Only the last
	/// frame's drawing is searched.
	/// </summary>
	static bool Drew (string name) { return GUI.drawn.Exists(drawn => drawn.StartsWith("texture " + name + " ")); }

	[Fact]
	public void MainMenuPlaysOpensTheStoreAndQuits () {
		Build<PlayButton>();
		// Coordinates are in the 1920 by 1080 screen that Screen reports by default.
		Click(200, 550);
		Assert.Contains("Handheld: activity indicator started", output.ToString());
		Assert.Equal(3, Application.loadedLevel);
		Assert.Contains("AdController: load a display ad", output.ToString());
		Click(200, 900);
		Assert.Contains("Application: open https://play.google.com/store/apps/developer?id=ExampleGameStudio", output.ToString());
		Press();
		Assert.True(Drew("texQuit"));
		Click(1300, 700);
		PlayerLoop.Frame();
		Assert.True(Drew("MainTitle"));
		Press();
		Click(560, 700);
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void SettingsSwitchMusicAndSound () {
		PlayButton menu = Build<PlayButton>();
		Click(200, 750);
		Click(800, 400);
		Assert.True(Drew("texDialogue"));
		Click(800, 580);
		Assert.Equal(0, AudioListener.volume);
		// Save writes one tab-separated line per key, so the file itself is checked.
		Assert.Contains("MusicOn\tFalse", File.ReadAllText("PlayerPrefs.txt"));
		Assert.Contains("SoundOn\tFalse", File.ReadAllText("PlayerPrefs.txt"));
		Click(1200, 200);
		Assert.False(menu.isSetting);
	}

	[Fact]
	public void PlayButtonStartRewritesThePrefs () {
		// Set before the first frame, so Start is expected to set MusicOn to True while the stored
		// False for SoundOn stays.
		PlayerPrefs.SetString("SoundOn", "False");
		Build<PlayButton>();
		PlayerLoop.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void ArmyShowcaseShowsOneModelAndGoesBack () {
		ArWaeponcam1 showcase = Build<ArWaeponcam1>();
		PlayerLoop.Frame();
		foreach (GameObject model in new[] { showcase.Heli, showcase.Perashoot, showcase.Jeeps, showcase.Rocket, showcase.Gun, showcase.AK, showcase.gunEnemy, showcase.FlameThrougherEnemy, showcase.RifleEnemy })
			Assert.False(model.activeSelf);
		Click(1400, 300);
		Assert.True(showcase.Heli.activeSelf);
		Click(1600, 400);
		Assert.True(showcase.Jeeps.activeSelf);
		Assert.False(showcase.Heli.activeSelf);
		// State is changed by hand before the back click, to check that going back restores the
		// main camera and hides every model.
		showcase.mainCam.SetActive(false);
		showcase.AK.SetActive(true);
		Click(250, 150);
		Assert.True(showcase.mainCam.activeSelf);
		Assert.False(showcase.weaponCam.activeSelf || showcase.ArmyCam.activeSelf || showcase.Jeeps.activeSelf || showcase.AK.activeSelf);
	}

	[Fact]
	public void ClickSoundOnlyWhenSoundOnIsExactlyTrue () {
		Build<ArWaeponcam1>();
		// A lowercase "true" must not play the click. The expected volume 2 is the clip's scale,
		// since PlayOneShot multiplies by AudioListener.volume, which is 1 after Clear.
		PlayerPrefs.SetString("SoundOn", "true");
		Click(1400, 300);
		Assert.DoesNotContain("AudioSource", output.ToString());
		PlayerPrefs.SetString("SoundOn", "True");
		Click(1400, 300);
		Assert.Contains("AudioSource: play buttonClick at volume 2", output.ToString());
	}

	[Fact]
	public void LevelOneIntroHandsOverAt9AndStartsAt16 () {
		HeliInvoke intro = Build<HeliInvoke>();
		// 440 frames bring Time.time to 8.8. The next 0.3 s adds 15 frames and reaches 9.1, and
		// then 7 s reaches 16.1, crossing the 9 and 16 in the test name.
		PlayerLoop.Run(8.8f);
		Assert.True(intro.camera1.activeSelf && intro.heliAi.enabled);
		Assert.False(intro.playerVehcals.activeSelf || intro.heliAi1.enabled);
		PlayerLoop.Run(0.3f);
		Assert.True(intro.camera2.activeSelf && intro.heliAi1.enabled);
		Assert.False(intro.camera1.activeSelf || intro.heliAi.enabled);
		PlayerLoop.Run(7);
		Assert.True(intro.playerVehcals.activeSelf && intro.enemiesVehcals.activeSelf);
		Assert.False(intro.Heli.activeSelf || intro.enemiesCamp.activeSelf);
	}

	[Fact]
	public void HelicoptersFlyToTheirPointsAndRaiseTheirFlags () {
		HeliAI.heliEnemiesJumpOut = false;
		// The three classes share field names but no type, so dynamic binds each access at run
		// time.
		dynamic[] helis = { Build<HeliAI>(), Build<HeliAI1>(), Build<HeliAIReturn>() };
		foreach (dynamic heli in helis) {
			heli.verticalDistance = 10;
			heli.maxMovementSpeed = 1000;
			heli.target.position = new Vector3(0, 20, 0);
		}
		// Start and Update both run in this first frame, because Frame calls Start before Update.
		PlayerLoop.Frame();
		foreach (dynamic heli in helis)
			heli.maxMovementSpeed = 1;
		PlayerLoop.Frame();
		Assert.Equal(0.22f, ((HeliAI)helis[0]).transform.position.y, 4);
		Assert.Equal(0.22f, ((HeliAI1)helis[1]).transform.position.y, 4);
		Assert.Equal(0.62f, ((HeliAIReturn)helis[2]).transform.position.y, 4);
		helis[2].enabled = false;
		// After 497 frames Time.time is 9.94. The next 0.2 s brings it to 10.14 and the 1 s after
		// that to 11.14, so each check falls on one side of a whole second.
		PlayerLoop.Run(9.9f);
		Assert.True(HeliAI.heliArrival);
		Assert.False(HeliAIReturn.heliDepart);
		PlayerLoop.Run(0.2f);
		Assert.False(HeliAI.heliArrival);
		Assert.True(HeliAIReturn.heliDepart);
		Assert.False(HeliAI.heliEnemiesJumpOut);
		PlayerLoop.Run(1);
		Assert.True(HeliAI.heliEnemiesJumpOut);
		helis[2].enabled = true;
		PlayerLoop.Frame();
		Assert.False(HeliAI.heliEnemiesJumpOut);
		// A far target on the negative side is approached at the capped speed too, 1 x 0.02 a frame.
		foreach (dynamic heli in helis) {
			heli.verticalDistance = 0;
			heli.transform.position = new Vector3(0, 0, 0);
			heli.target.position = new Vector3(-100, 0, 0);
		}
		PlayerLoop.Frame();
		foreach (dynamic heli in helis)
			Assert.Equal(-0.02f, (float)heli.transform.position.x, 4);
	}

	[Fact]
	public void LevelOneBattleMovesToTheCampThenTheEnemyHeli () {
		EnemyCheckKilled battle = Build<EnemyCheckKilled>();
		// The collider under EnemiesVeh stands for a living enemy. Run(0.04) gives two frames: one
		// whose end removes it, and one in which the script sees it gone.
		GameObject tank = Below(battle.EnemiesVeh, typeof(CapsuleCollider));
		battle.PlayerCamp.SetActive(false);
		battle.EnemiesCamp.SetActive(false);
		PlayerLoop.Frame();
		Assert.True(battle.PlayerVehcals.activeSelf);
		UnityEngine.Object.Destroy(tank);
		PlayerLoop.Run(0.04f);
		Assert.True(battle.isEnemyKilled && battle.HeliToCamp.activeSelf);
		Assert.False(battle.PlayerVehcals.activeSelf || battle.HeliVehcal.activeSelf);
		// Time runs 0.06, 4.16, 15.16, 15.66, then 24.16 after these runs, crossing the waits the
		// script is expected to make.
		PlayerLoop.Run(4.1f);
		Assert.True(battle.EnemiesCamp.activeSelf && battle.JoyStickText.activeSelf && battle.JoyStickText1.activeSelf && battle.PlayerCamp.activeSelf && battle.aiback.enabled);
		Assert.False(battle.aicoming.enabled);
		PlayerLoop.Run(11);
		Assert.True(battle.EnemyHeli1.activeSelf && battle.EnemyHeliCam1.activeSelf);
		PlayerLoop.Run(0.5f);
		Assert.False(battle.EnemyHeliCam1.activeSelf);
		Assert.False(battle.perashootEnemy1.activeSelf && battle.ScriptAiPerashootEnemy1.enabled);
		PlayerLoop.Run(8.5f);
		Assert.False(battle.perashootEnemy1.activeSelf || battle.perashootEnemy2.activeSelf || battle.perashootEnemy3.activeSelf);
		Assert.True(battle.ScriptAiPerashootEnemy1.enabled && battle.ScriptAiPerashootEnemy2.enabled && battle.ScriptAiPerashootEnemy3.enabled);
	}

	[Fact]
	public void LevelOneBattleWaitsWhileThePlayersVehiclesAreHidden () {
		EnemyCheckKilled battle = Build<EnemyCheckKilled>();
		battle.PlayerVehcals.SetActive(false);
		PlayerLoop.Frame();
		Assert.False(battle.isEnemyKilled || battle.HeliToCamp.activeSelf);
	}

	[Fact]
	public void LevelClearedPanelReplaysGoesToMenuAndNext () {
		actvateperashootEnemy.isPerashoot = false;
		// With level 1 loaded, replay is expected to load level 1 and next to load level 2.
		Application.loadedLevel = 1;
		GotoNextLevel level = Build<GotoNextLevel>();
		// Its Start sets isPerashoot in the same frame, before Update and OnGUI, so the panel can
		// show at once.
		Below(level.perashootEnemy, typeof(actvateperashootEnemy));
		PlayerLoop.Frame();
		Assert.True(Drew("NextLevelTexture"));
		Assert.Contains("level1cleared\ttrue", File.ReadAllText("PlayerPrefs.txt"));
		Click(1400, 620);
		Assert.Contains("Application: load level 1", output.ToString());
		Click(1600, 730);
		Assert.Equal(0, Application.loadedLevel);
		Click(1400, 840);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("AdController: load a display ad", output.ToString());
	}

	[Fact]
	public void LevelNotClearedBeforeTheParachuteEnemiesNorWhileAColliderRemains () {
		// Reset, since an earlier test may leave the shared flag true.
		actvateperashootEnemy.isPerashoot = false;
		GotoNextLevel level = Build<GotoNextLevel>();
		PlayerLoop.Frame();
		Assert.False(Drew("NextLevelTexture"));
		Below(level.perashootEnemy, typeof(actvateperashootEnemy));
		// A collider left under the camp counts as an enemy still alive, so the panel must stay
		// hidden.
		Below(level.enemiesCamp, typeof(CapsuleCollider));
		PlayerLoop.Frame();
		Assert.True(actvateperashootEnemy.isPerashoot);
		Assert.False(Drew("NextLevelTexture"));
	}

	[Fact]
	public void EnemiesAttackInRangeThenPatrolOrKeepAttacking () {
		StaticEnemyAI.enemyActivationDistance = 20;
		EnemyScriptActiveDeactive patroller = Build<EnemyScriptActiveDeactive>();
		EnemyScriptActiveDeactive1 attacker = Build<EnemyScriptActiveDeactive1>();
		// Positions 10 and 30 on x fall on either side of the activation distance of 20.
		patroller.enemy.position = attacker.enemy.position = new Vector3(10, 0, 0);
		PlayerLoop.Frame();
		Assert.True(patroller.AIscript.enabled && attacker.AIscript.enabled);
		Assert.False(patroller.patrolScript.enabled || attacker.patrolScript.enabled);
		patroller.enemy.position = attacker.enemy.position = new Vector3(30, 0, 0);
		PlayerLoop.Frame();
		Assert.True(patroller.patrolScript.enabled && attacker.AIscript.enabled);
		Assert.False(patroller.AIscript.enabled || attacker.patrolScript.enabled);
	}

	[Fact]
	public void DeathAnimationKeepsTheAIOnOutOfRange () {
		StaticEnemyAI.enemyActivationDistance = 20;
		EnemyScriptActiveDeactive enemy = Build<EnemyScriptActiveDeactive>();
		enemy.enemy.position = new Vector3(30, 0, 0);
		// Animation reports the last clip played as still playing, so the death clip counts as
		// playing during the frame.
		enemy.animation.Play("Daying_on_back");
		PlayerLoop.Frame();
		Assert.True(enemy.AIscript.enabled);
		Assert.False(enemy.patrolScript.enabled);
	}

	[Fact]
	public void LevelTwoHeliComesWhenTheCampIsCleared () {
		HeliControllerLevel2 level = Build<HeliControllerLevel2>();
		GameObject guard = Below(level.EnemiesCamp, typeof(CapsuleCollider));
		PlayerLoop.Frame();
		Assert.False(level.heli.activeSelf || level.EnemiesHeli.activeSelf);
		UnityEngine.Object.Destroy(guard);
		// The guard leaves at the end of the first of these two frames. Time then reaches 11.96
		// after the 11.9 s run and 12.16 after the 0.2 s run.
		PlayerLoop.Run(0.04f);
		Assert.True(level.heli.activeSelf);
		PlayerLoop.Run(11.9f);
		Assert.False(level.EnemiesHeli.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(level.EnemiesHeli.activeSelf && level.helreturn.enabled);
		Assert.False(level.heliai.enabled);
	}

	[Fact]
	public void BulletHittingThePlayerTakesHealthAndIsDestroyed () {
		PlayerProperties.playerHealth = 100;
		MIniTanksBulletCollision.isDrawBloodTexture = false;
		Hit(Build<MIniTanksBulletCollision>(), "Player");
		// The Destroy from the hit takes effect at the end of this frame.
		PlayerLoop.Frame();
		Assert.Equal(98, PlayerProperties.playerHealth);
		Assert.True(MIniTanksBulletCollision.isDrawBloodTexture);
		Assert.Null(GameObject.Find("MIniTanksBulletCollision"));
		// 15 more frames, by which the blood flag is expected to be off again.
		PlayerLoop.Run(0.3f);
		Assert.False(MIniTanksBulletCollision.isDrawBloodTexture);
	}

	[Fact]
	public void BulletHittingAnotherTagIsDestroyedWithHealthUnchanged () {
		PlayerProperties.playerHealth = 100;
		Hit(Build<MIniTanksBulletCollision>(), "Ground");
		PlayerLoop.Frame();
		Assert.Equal(100, PlayerProperties.playerHealth);
		Assert.Null(GameObject.Find("MIniTanksBulletCollision"));
	}
}
