/*
 * Drives the example host's screens through xUnit and checks both the objects' state and what the
 * scripts print. Console output goes into a StringWriter for each test, and Said returns and
 * clears it, so each assertion sees only what was printed since the last call. The scripts keep
 * state in static fields, so the constructor resets them before every test, and the assembly
 * attribute keeps tests from running in parallel. Most tests build a screen with Host.Load, send
 * it commands with Run, then look up objects by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, then the rules the jobs rest on, each run through the example host's screens.
public class JobTests {
	StringWriter log = new StringWriter();

	// The scripts share static fields: each test starts from a fresh launch's values.
	public JobTests() {
		// Every static field that is neither readonly nor const, in the game scripts and in
		// UnityEngine, goes back to its default of false, 0 or null. Fields of open generic types
		// are skipped because they cannot be set.
		foreach (Type t in typeof(Enemy).Assembly.GetTypes().Concat(typeof(Time).Assembly.GetTypes()))
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsInitOnly && !f.IsLiteral && !t.ContainsGenericParameters)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		// PlayerPrefs keeps its values in a readonly dictionary, which the loop above leaves
		// alone, so saved progress is reset here by hand.
		PlayerPrefs.SetInt("Lev", 0);
		Console.SetOut(log);
	}

	static void Run(params string[] commands) { foreach (string c in commands) Host.Run(c); }
	/// <summary>
	/// Unlike Host.Find, this also returns destroyed objects, so O(name) == null tests for
	/// destruction through the overloaded operator. It returns a null reference when no object has
	/// the name.
	/// </summary>
	static GameObject O(string name) { return Host.objs.Find(o => o.name == name); }
	static T C<T>(string name) where T : Component { return O(name).GetComponent<T>(); }
	string Said() { string s = log.ToString(); log.GetStringBuilder().Clear(); return s; }

	[Fact]
	public void SplashAdAtLaunch() {
		Host.Load(0);
		// Load prints the screen line before Awake runs, so the ad calls come right after it.
		Assert.StartsWith("screen: 0\nStartApp: init\nStartApp: showSplash\n", Said());
	}

	[Fact]
	public void HomeScreenAndExitAlert() {
		Host.Load(0);
		Assert.Contains("StartApp: init\nStartApp: loadAd\nStartApp: addBanner THREED TOP", Said());
		Run("escape");
		// The back key on the home screen shows an ad and opens the exit alert.
		Assert.Equal("StartApp: showAd\nStartApp: loadAd\n", Said());
		Assert.True(O("exitAlert").activeSelf && homebuttonscripts.isHomepage);
		Run("click home BackButton");
		Assert.False(O("exitAlert").activeSelf || homebuttonscripts.isHomepage);
		Run("escape", "click home CancelMenu");
		Assert.False(O("exitAlert").activeSelf);
		Run("click home LoadLevel guns");
		Assert.Equal("guns", Host.screen);
		// A gunvalue of 1 set here must read 0 by the end, once home is loaded again and exit is
		// clicked.
		gunsetting.gunvalue = 1;
		Host.Load(0);
		Run("click home ExitMenuLoad");
		Assert.True(Application.quit);
		Assert.Equal(0, gunsetting.gunvalue);
	}

	[Fact]
	public void SoundOnOff() {
		// Locked before loading, so the home screen is seen to unlock it.
		MouseLock.MouseLocked = true;
		Host.Load(0);
		Assert.False(MouseLock.MouseLocked);
		Assert.True(O("sound").activeSelf && !O("soundOff").activeSelf && !AudioListener.pause);
		Run("click soundButton soundSetting");
		Assert.True(!O("sound").activeSelf && O("soundOff").activeSelf && AudioListener.pause);
		// Reloading home keeps the sound off.
		Host.Load(0);
		Assert.True(!O("sound").activeSelf && O("soundOff").activeSelf && AudioListener.pause);
		Run("click soundButton soundSetting");
		Assert.True(O("sound").activeSelf && !O("soundOff").activeSelf && !AudioListener.pause);
	}

	[Fact]
	public void GunChoice() {
		Host.Load("guns");
		Assert.True(O("gun1").activeSelf && !O("gun2").activeSelf && !O("prev").activeSelf && O("next").activeSelf);
		Run("click next NextGun");
		Assert.True(!O("gun1").activeSelf && O("gun2").activeSelf && O("prev").activeSelf && !O("next").activeSelf);
		Assert.Equal(1, gunsetting.gunvalue);
		// The choice is kept in the static gunvalue, so reloading the screen shows gun2 at once.
		Host.Load("guns");
		Assert.True(!O("gun1").activeSelf && O("gun2").activeSelf);
		Run("click prev PrevGun");
		Assert.True(O("gun1").activeSelf && !O("gun2").activeSelf && !O("prev").activeSelf && O("next").activeSelf);
		Assert.Equal(0, gunsetting.gunvalue);
		Run("click prev gunSelect");
		Assert.Equal(0, Host.screen);
	}

	[Fact]
	public void OtherGunValueLeavesGunsAsTheyAre() {
		// A gunvalue other than 0 or 1 matches neither gun, so both stay shown as built.
		gunsetting.gunvalue = 2;
		Host.Load("guns");
		Assert.True(O("gun1").activeSelf && O("gun2").activeSelf);
	}

	[Fact]
	public void LevelSelect() {
		Host.Load("levels");
		Assert.Contains("StartApp: init\nStartApp: loadAd\nHeyzap: start", Said());
		Run("click levelSelect LoadLevPageNext");
		Assert.Equal("levels2", Host.screen);
		Run("click levelSelect LoadLevPagePre");
		Assert.Equal("levels", Host.screen);
		// Back on the levels screen shows an interstitial, then loads home.
		Run("escape");
		Assert.Contains("Heyzap: show default\nscreen: 0", Said());
		Host.Load("levels");
		Run("click levelSelect backbutton");
		Assert.Equal(0, Host.screen);
	}

	[Fact]
	public void LockedLevelDoesNothingWhileLevelOneAlwaysLoads() {
		Host.Load("levels");
		Said();
		// With Lev at 0, level 2 is locked: the screen does not change and nothing is printed.
		Run("click levelSelect LoadLevel 2");
		Assert.Equal("levels", Host.screen);
		Assert.Equal("", Said());
		// Level 1 loads even with no saved progress, after an ad.
		Run("click levelSelect LoadLevel 1");
		Assert.Equal(1, Host.screen);
		Assert.StartsWith("StartApp: showAd\nStartApp: loadAd\nscreen: 1", Said());
		PlayerPrefs.SetInt("Lev", 3);
		Host.Load("levels");
		Run("click levelSelect LoadLevel 3");
		Assert.Equal(3, Host.screen);
	}

	[Fact]
	public void LevelButtons() {
		// With progress 2, level 2 gets the label LEVEL2 and its lock is hidden, while level 3
		// gets an empty label and a shown lock.
		PlayerPrefs.SetInt("Lev", 2);
		Host.Load("levels");
		Assert.Equal("LEVEL2", C<Text>("level2").text);
		Assert.False(O("lock2").activeSelf);
		Assert.Equal("", C<Text>("level3").text);
		Assert.True(O("lock3").activeSelf);
	}

	[Fact]
	public void PauseMenu() {
		Host.Load(1);
		// Aim, zoom and mouse lock are all set first, so the pause is seen to reset each of them.
		C<FPSController>("player").aim = new Vector3(1, 2, 3);
		MouseLock.MouseLocked = true;
		Run("click player Zoom", "click menu PauseMenu");
		Assert.Equal(0f, C<FPSController>("player").aim.x);
		Assert.False(C<GunHanddle>("player").isZoom || FPSInputController.isZoomingIn || MouseLock.MouseLocked);
		Assert.Contains("StartApp: showAd", Said());
		Assert.True(O("pause").activeSelf && ExitMenu.isPauseMenu);
		Run("click menu ResumeMenu");
		Assert.False(O("pause").activeSelf || ExitMenu.isPauseMenu);
	}

	[Fact]
	public void PauseRefusedInAttackPoseAndOnceLevelIsComplete() {
		Host.Load(1);
		blinking.inAttakingPose = true;
		Run("click menu PauseMenu");
		Assert.False(O("pause").activeSelf);
		blinking.inAttakingPose = false;
		DialogScript.isLevelComplete = true;
		Run("click menu PauseMenu");
		Assert.False(O("pause").activeSelf || ExitMenu.isPauseMenu);
	}

	[Fact]
	public void RestartKeepsGunChoiceWhereHomeResetsIt() {
		Host.Load(1);
		gunsetting.gunvalue = 1;
		MouseLock.MouseLocked = blinking.inAttakingPose = DialogScript.isLevelComplete = Enemy.isPlayerAttacked = true;
		// RestartLev 2 loads level 2, keeps the gun choice and mouse lock, and clears the three
		// flags. Going home then clears the gun choice and mouse lock as well.
		Run("click menu RestartLev 2");
		Assert.Equal(2, Host.screen);
		Assert.True(gunsetting.gunvalue == 1 && MouseLock.MouseLocked);
		Assert.False(blinking.inAttakingPose || DialogScript.isLevelComplete || Enemy.isPlayerAttacked);
		Run("click menu BacktoHome");
		Assert.Equal(0, Host.screen);
		Assert.False(gunsetting.gunvalue == 1 || MouseLock.MouseLocked);
	}

	[Fact]
	public void ShotEnemyRuns() {
		Host.Load(1);
		Enemy enemy = C<Enemy>("enemy");
		// Set to a non-zero value first, so its reset to 0 by the shot can be seen.
		enemy.timethink = 5;
		Run("touch enemy bullet");
		Assert.True(C<Animator>("enemy").GetBool("isWalktoRun") && enemy.isInRunningPose && enemy.isAttackable);
		Assert.Equal(0f, enemy.timethink);
	}

	[Fact]
	public void NonBulletIgnoredAndEnemyNotReadyLeftUnattackable() {
		Host.Load(1);
		Enemy enemy = C<Enemy>("enemy");
		// The Allosaurus has no Bullet tag, so touching it changes nothing.
		Run("touch enemy Allosaurus");
		Assert.False(C<Animator>("enemy").GetBool("isWalktoRun") || enemy.isInRunningPose);
		// An enemy that is not ready to attack still runs when shot, but does not become
		// attackable.
		enemy.isReadyToAttack = false;
		Run("touch enemy bullet");
		Assert.True(enemy.isInRunningPose);
		Assert.False(enemy.isAttackable);
	}

	[Fact]
	public void EnemyCarriesItsTargetOff() {
		Host.Load(1);
		Enemy enemy = C<Enemy>("enemy");
		enemy.timethink = 5;
		// Each touch hands the enemy's collider to the target. The first touch tags the target Pos
		// and moves it to pos; the second tags it Dest and moves it to dest0, and isGotPosion
		// turns on and then off.
		Run("touch target enemy");
		Assert.Equal("Pos", O("target").tag);
		Assert.Equal(O("pos").transform.position, O("target").transform.position);
		Assert.True(enemy.isGotPosion);
		Assert.Equal(0f, enemy.timethink);
		enemy.timethink = 5;
		Run("touch target enemy");
		Assert.Equal("Dest", O("target").tag);
		Assert.Equal(O("dest0").transform.position, O("target").transform.position);
		Assert.False(enemy.isGotPosion);
		Assert.Equal(0f, enemy.timethink);
		// The third touch counts one escape within 50 frames. The enemy goes only after more than
		// 50 and at most 70 frames, about 0.83 to 1.17 seconds at 1/60 s a frame.
		Run("touch target enemy", "frames 50");
		Assert.Equal(1, DialogScript.TotalGoOut);
		Assert.False(O("enemy") == null);
		Run("frames 20");
		Assert.True(O("enemy") == null);
	}

	[Fact]
	public void OtherEnemyIgnoredAndLevelsElevenToFifteenNotCounted() {
		Host.Load(1);
		// The enemy's target list now names another object, so the target ignores this enemy's
		// touch.
		C<Enemy>("enemy").targetObj[0] = O("target1");
		Run("touch target enemy");
		Assert.Equal("target", O("target").tag);
		Assert.False(C<Enemy>("enemy").isGotPosion);
		// On level 11 the same three touches count no escape, yet the enemy is still removed.
		Host.Load(11);
		Run("touch target enemy", "touch target enemy", "touch target enemy", "frames 70");
		Assert.Equal(0, DialogScript.TotalGoOut);
		Assert.True(O("enemy") == null);
	}

	[Fact]
	public void LevelCompleteOverlay() {
		Host.Load(1);
		// After 60 frames with the overlay shown, the player is hidden but the level is not yet
		// complete. The 61st frame completes it, marks the player attacked and removes the
		// overlay.
		Run("show overlay", "frames 60");
		Assert.False(O("player").activeSelf);
		Assert.False(DialogScript.isLevelComplete || O("overlay") == null);
		Run("frames 1");
		Assert.True(DialogScript.isLevelComplete && Enemy.isPlayerAttacked && O("overlay") == null);
	}

	[Fact]
	public void SpawnPoints() {
		Host.Load(1);
		Vector3[] pos = C<SetPosition>("points").pos, dest = C<SetPosition>("points").dest;
		Assert.Equal(new Vector3(214.4f, 0.4f, 900f), O("target").transform.position);
		Assert.Equal(new Vector3(328.41f, 0.4f, 827.9f), O("dest3").transform.position);
		// target4 to target7 and dest4 to dest7 copy entries 2, 0, 1 and 3 of pos and dest; for
		// example, target4 sits at pos[2].
		int[] slots = { 2, 0, 1, 3 };
		for (int i = 4; i < 8; i++) {
			Assert.Equal(pos[slots[i - 4]], O("target" + i).transform.position);
			Assert.Equal(dest[slots[i - 4]], O("dest" + i).transform.position);
		}
	}

	[Fact]
	public void AlarmAlphaTurnsAtPointFourAndAtZero() {
		Host.Load(1);
		GUITexture texture = C<GUITexture>("alarm");
		float a = texture.color.a, last;
		// Starts at 1 to count the frame that Load has already run.
		int frames = 1;
		// Frames run until alpha stops rising; the peak, near 0.4, comes after about 30 frames.
		// Alpha then falls to about 0, and 29 more frames bring it back near 0.4.
		do { last = a; Run("frames 1"); a = texture.color.a; frames++; } while (a > last);
		Assert.InRange(last, 0.39f, 0.42f);
		Assert.InRange(frames, 30, 32);
		do { last = a; Run("frames 1"); a = texture.color.a; } while (a < last);
		Assert.InRange(last, -0.02f, 0.01f);
		Run("frames 29");
		Assert.InRange(texture.color.a, 0.37f, 0.42f);
	}

	[Fact]
	public void BloodSplatterInAttackPoseHiddenTextureInBlinkingPose() {
		Host.Load(1);
		blinking.inAttakingPose = true;
		// Destroy with no delay makes the enemy read as null at once, so the next frame sees it
		// gone.
		UnityEngine.Object.Destroy(O("enemy"));
		Run("frames 1");
		// In attack pose, the loss shows the blood and keeps the alarm texture on. Outside that
		// pose the blood stays hidden and the texture goes off.
		Assert.True(O("blood").activeSelf && C<GUITexture>("alarm").enabled);
		blinking.inAttakingPose = false;
		Host.Load(1);
		UnityEngine.Object.Destroy(O("enemy"));
		Run("frames 1");
		Assert.False(O("blood").activeSelf || C<GUITexture>("alarm").enabled);
	}

	[Fact]
	public void TreePushesTheAllosaurus() {
		Host.Load(1);
		// The tree pushes the Allosaurus to x 10 but leaves the bullet where it was.
		Run("touch tree Allosaurus", "touch tree bullet");
		Assert.Equal(10f, O("Allosaurus").transform.position.x);
		Assert.Equal(0f, O("bullet").transform.position.x);
	}

	[Fact]
	public void BackKeyQuits() {
		Host.Load("guns");
		Assert.Contains("StartApp: loadAd", Said());
		Run("escape");
		// The guns screen passes the name "back" to StartApp's onBackPressed; the ad stub returns
		// false, so the script quits.
		Assert.Equal("StartApp: onBackPressed back\n", Said());
		Assert.True(Application.quit);
	}
}
