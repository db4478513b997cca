// One test for each job in JOBS.md, driven through the example's scenes and commands, then the
// rules and error paths that the jobs rest on.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Tests share global state: the console writer, the PLAYERPREFS environment variable and the
/// PlayerPrefs static cache. That is why the assembly attribute turns off parallel runs. xUnit
/// builds a new instance for each test, so each test gets its own output buffer and file.
/// </summary>
public class JobTests : IDisposable
{
	/// <summary>
	/// Collects everything written to the console, so tests can count or search the "Sound: " and
	/// "Warning: " lines that AudioSource and Debug print.
	/// </summary>
	StringWriter output = new StringWriter ();
	/// <summary>
	/// A new Guid per instance makes the name unique. PlayerPrefs reloads whenever the path differs
	/// from the one it last read, so a new path drops the values cached by the previous test.
	/// </summary>
	string prefs = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");

	// Each test gets a saved game of its own.
	public JobTests ()
	{
		// Must run before any PlayerPrefs call in the test, because GetInt and SetInt read the
		// file named by this variable.
		Environment.SetEnvironmentVariable ("PLAYERPREFS", prefs);
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		// File.Delete does nothing if the test never saved a value, so no file check is needed.
		File.Delete (prefs);
	}

	/// <summary>
	/// Commands reach Game.Run one by one in order, so each sees the effects of the ones before,
	/// e.g. a "wait" after a "tap".
	/// </summary>
	static void Play (params string[] commands)
	{
		foreach (string command in commands)
			Game.Run (command);
	}

	static void ToMenu ()
	{
		Game.Start ();
		// By 0.52 seconds the Main scene has loaded; TitleStartLoadsMainHalfASecondLater shows
		// that 0.48 is too soon.
		Play ("tap buttonStart", "wait 0.52");
	}

	static void ToStage ()
	{
		ToMenu ();
		// Chooses stage one on the map and confirms it, which loads the Stage scene.
		Play ("tap blue1", "tap cmap1");
	}

	static bool Shown (string name)
	{
		// Tests use a false result, meaning no object of that name was found, to check that a
		// screen or icon is hidden.
		return Game.Find (name) != null;
	}

	static string Sprite (string name)
	{
		// Throws if the object is missing, so call it only for objects already known to be shown.
		return Game.Find (name).GetComponent<UISprite> ().spriteName;
	}

	static string Label (string name)
	{
		return Game.Find (name).GetComponent<UILabel> ().text;
	}

	// Tilts the catcher onto the first fish in half a second; returns the fish's species.
	static string Catch ()
	{
		GameObject fish = Engine.Objects ().First (go => go.GetComponent<FishControl> () != null);
		// Each fish sits under a cloned species object, so the parent's name without "(Clone)" is
		// the species, e.g. "FishA(Clone)" gives "FishA".
		string species = fish.transform.parent.name.Replace ("(Clone)", "");
		MoveTo (fish.transform.position);
		return species;
	}

	static void MoveTo (Vector3 to)
	{
		Vector3 from = Game.Find ("Player").transform.position;
		// The tilt is the offset divided by 2.5, held for half a second and then zeroed; a fish 5
		// units right and 2.5 up gives "tilt 2 1". InvariantCulture keeps a dot as the decimal
		// point whatever the machine's locale.
		Play (string.Format (CultureInfo.InvariantCulture, "tilt {0} {1}", (to.x - from.x) / 2.5f, (to.y - from.y) / 2.5f), "wait 0.5", "tilt 0 0");
	}

	static int Coins (string species)
	{
		// Values a catch is expected to score: FishA 3, FishD 10, any other species 30.
		return species == "FishA" ? 3 : species == "FishD" ? 10 : 30;
	}

	[Fact]
	public void TitleStartLoadsMainHalfASecondLater ()
	{
		Game.Start ();
		Play ("tap buttonStart", "wait 0.48");
		Assert.Equal ("Title", Engine.scene);
		// Together with the 0.48 already waited, this makes exactly half a second.
		Play ("wait 0.02");
		Assert.Equal ("Main", Engine.scene);
	}

	[Fact]
	public void MenuTabsShowOnlyTheirScreen ()
	{
		PlayerPrefs.SetInt ("doublebox", 1);
		ToMenu ();
		// A doublebox saved before the menu opens is back to 0 once the menu is reached.
		Assert.Equal (0, PlayerPrefs.GetInt ("doublebox"));
		string[] screens = { "PropsScreen", "MapScreen", "StoreScreen", "IllustrationScreen", "AchievementScreen" };
		string[] tabs = { "Props", "Map", "store", "Illustratins", "Achievements" };
		Assert.True (Shown ("MapScreen") && Shown ("Mapran") && !Shown ("Menu"));
		for (int i = 0; i < 5; i++)
		{
			// Each tab is tapped by its own name and by its "ran" twin, ten taps in all, and every
			// tap must print one button sound.
			foreach (string tap in new[] { tabs[i], tabs[i] + "ran" })
			{
				Play ("tap " + tap);
				Assert.Equal (new[] { screens[i] }, screens.Where (Shown));
				Assert.Equal (new[] { tabs[i] + "ran" }, tabs.Select (t => t + "ran").Where (Shown));
				// Only the Map tab, index 1, hides the Menu object.
				Assert.Equal (i != 1, Shown ("Menu"));
			}
		}
		Assert.Equal (10, output.ToString ().Split ("Sound: ButtonSound").Length - 1);
	}

	[Fact]
	public void CoinBalanceShowsDigitsOnesFirst ()
	{
		PlayerPrefs.SetInt ("moneybox", 4072);
		ToMenu ();
		Play ("wait 0.02");
		// 4072 is shown ones digit first: money1 is 2, money2 7, money3 0, money4 4.
		Assert.Equal ("2704", Sprite ("money1") + Sprite ("money2") + Sprite ("money3") + Sprite ("money4"));
		Assert.False (Shown ("money5"));
	}

	[Fact]
	public void StoreSellsBothBoxes ()
	{
		PlayerPrefs.SetInt ("moneybox", 13000);
		ToMenu ();
		Play ("tap store", "tap blue", "tap stcircle");
		Assert.Equal (1, PlayerPrefs.GetInt ("bluebox"));
		// The blue box costs 10000, leaving 3000, which is exactly the price of the red box, so
		// the balance then ends at 0.
		Assert.Equal (3000, PlayerPrefs.GetInt ("moneybox"));
		Play ("tap red", "tap stcircle2", "wait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("redbox"));
		Assert.Equal (0, PlayerPrefs.GetInt ("moneybox"));
		Assert.Equal ("0", Sprite ("money1"));
		Assert.False (Shown ("money2") || Shown ("nomoney") || Shown ("redsale") || Shown ("bluesale"));
	}

	[Fact]
	public void PurchaseWithTooFewCoinsShowsTheNotice ()
	{
		PlayerPrefs.SetInt ("moneybox", 9999);
		ToMenu ();
		Play ("tap store", "tap blue", "tap stcircle");
		// 9999 is one coin short of the blue box, so nothing is bought or spent.
		Assert.True (Shown ("nomoney") && !Shown ("stcheck1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("bluebox"));
		Assert.Equal (9999, PlayerPrefs.GetInt ("moneybox"));
		Play ("tap nofork", "tap red", "tap stfork2");
		Assert.False (Shown ("nomoney") || Shown ("stcheck2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("redbox"));
	}

	[Fact]
	public void PropsAddTimeAndDoubleTheReward ()
	{
		PlayerPrefs.SetInt ("bluebox", 1);
		PlayerPrefs.SetInt ("redbox", 1);
		ToMenu ();
		Play ("tap Props");
		Assert.True (Shown ("handblue1") && Shown ("handred") && !Shown ("bluelocked") && !Shown ("redlocked"));
		int before = GameManager.limitTime;
		Play ("tap handblue1", "tap procircle", "tap handblue1", "tap profork");
		// Confirming the blue prop saves limitTime plus 10; the second tap followed by the cross
		// keeps that value and only closes the check dialog.
		Assert.Equal (before + 10, PlayerPrefs.GetInt ("timebox"));
		Assert.False (Shown ("procheck1"));
		Play ("tap handred", "tap procircle2");
		Assert.Equal (1, PlayerPrefs.GetInt ("doublebox"));
		Play ("tap handred", "tap profork2");
		Assert.Equal (0, PlayerPrefs.GetInt ("doublebox"));
		Assert.False (Shown ("procheck2"));
	}

	[Fact]
	public void MapShowsSavedStagesAndLoadsTheChosenOne ()
	{
		PlayerPrefs.SetInt ("bluebox3", 1);
		PlayerPrefs.SetInt ("m2bbox1", 1);
		PlayerPrefs.SetInt ("map5passbox", 1);
		ToMenu ();
		Assert.True (Shown ("blue3") && !Shown ("blue2"));
		Assert.Equal ("mappass", Sprite ("mapicon2"));
		Assert.Equal ("map", Sprite ("mapicon1"));
		// The map pass flag is cleared when the menu opens.
		Assert.Equal (0, PlayerPrefs.GetInt ("map5passbox"));
		Play ("tap blue1", "tap blue3");
		Assert.True (Shown ("checkmap3") && !Shown ("checkmap1"));
		Play ("tap forkmap3");
		Assert.False (Shown ("checkmap3"));
		Play ("tap blue3", "tap cmap3");
		Assert.Equal ("Stage", Engine.scene);
		Assert.Equal (3, Level.Instance.levelCnt);
	}

	[Fact]
	public void LaterStagesLoadAtOnceWithTheirStageNumber ()
	{
		PlayerPrefs.SetInt ("bluebox6", 1);
		ToMenu ();
		Play ("tap blue6");
		Assert.Equal ("Stage", Engine.scene);
		Assert.Equal (6, Level.Instance.levelCnt);
	}

	[Fact]
	public void GalleryShowsTheTappedFish ()
	{
		ToMenu ();
		Play ("tap Illustratins", "tap rockbm", "tap catfishbm");
		Assert.Equal (new[] { 0, 1, 3, 9 }, Enumerable.Range (0, 10).Where (i => Shown ("illspeak" + i)));
		Play ("tap Illexit");
		Assert.DoesNotContain (Enumerable.Range (0, 10), i => Shown ("illspeak" + i));
	}

	[Fact]
	public void AchievementsFollowLifetimeTotals ()
	{
		PlayerPrefs.SetInt ("allfishbox", 100);
		PlayerPrefs.SetInt ("allmoneybox", 5000);
		PlayerPrefs.SetInt ("bluebox", 1);
		PlayerPrefs.SetInt ("redbox", 1);
		PlayerPrefs.SetInt ("fishbox5", 1);
		ToMenu ();
		Play ("tap Achievements");
		Assert.False (Shown ("ranbow1"));
		Assert.All (Enumerable.Range (1, 5), i => Assert.Equal (1, PlayerPrefs.GetInt ("achbox" + i)));
		// The unlocked look appears only after the menu is reopened; the first visit only saved
		// the achbox values.
		ToMenu ();
		Play ("tap Achievements");
		Assert.All (Enumerable.Range (1, 5), i => Assert.True (Shown ("ranbow" + i) && Shown ("UnlockedIcons" + i) && !Shown ("black" + i) && !Shown ("QMark" + i)));
	}

	[Fact]
	public void AchievementsWaitForTheirThresholds ()
	{
		PlayerPrefs.SetInt ("allfishbox", 99);
		PlayerPrefs.SetInt ("allmoneybox", 4999);
		PlayerPrefs.SetInt ("bluebox", 1);
		ToMenu ();
		// 99 fish and 4999 coins sit one below the thresholds that unlock the second and third
		// achievements, so only the first unlocks.
		Assert.Equal (new[] { 1, 0, 0, 0, 0 }, Enumerable.Range (1, 5).Select (i => PlayerPrefs.GetInt ("achbox" + i)));
	}

	[Fact]
	public void ModelViewerSpinsWhileTheArrowIsHeld ()
	{
		ToMenu ();
		Play ("tap Illustratins", "press Left", "wait 0.1", "release Left", "wait 0.1");
		// Holding Left for 0.1 seconds turns the pivot about 21 degrees backwards, read as 339 to
		// two decimals.
		Assert.Equal (339f, Game.Find ("HorizontalPivot").transform.rotation.eulerAngles.y, 2);
		Play ("press Top", "release Down", "wait 0.1");
		Assert.NotEqual (0f, Game.Find ("VerticalPivot").transform.rotation.eulerAngles.x);
		Assert.True (Game.Find ("Main Camera").GetComponent<ModelRotator> ().top);
	}

	[Fact]
	public void HeartLoopsItsFrames ()
	{
		Game.Start ();
		string seen = "";
		for (int frame = 0; frame < 225; frame++)
		{
			Play ("wait 0.02");
			// A name is added only when it differs from the last one seen, so the string records
			// changes, not frames; 225 frames of 0.02 seconds cover 4.5 seconds.
			if (!seen.EndsWith (Sprite ("Heart")))
				seen += Sprite ("Heart");
		}
		Assert.Equal ("p1p2p3p1p2p3p4p1", seen);
	}

	[Fact]
	public void ARoundScoresCatchesAndBanksThemWhenTimeRunsOut ()
	{
		PlayerPrefs.SetInt ("moneybox", 100);
		// A short saved time limit makes the round end within this test.
		PlayerPrefs.SetInt ("timebox", 3);
		ToStage ();
		Play ("wait 2.1");
		string species = Catch ();
		int coins = Coins (species);
		Assert.Equal (coins.ToString (), Label ("Score"));
		Assert.Equal ("+" + coins, Label ("PopScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("allfishbox"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("allmoneybox"));
		Assert.Equal (1, PlayerPrefs.GetInt (species == "FishA" ? "fishbox1" : species == "FishD" ? "fishbox3" : "fishbox5"));
		Assert.DoesNotContain (Engine.Objects (), go => go.GetComponent<FishControl> () != null);
		Play ("wait 1");
		Assert.False (Shown ("PopScore"));
		// The score is added to the saved balance a second after the catch, before the round ends.
		Assert.Equal (100 + coins, PlayerPrefs.GetInt ("moneybox"));
		Play ("wait 0.5");
		// Late in the round a catch no longer scores, and the fish is still there afterwards.
		Catch ();
		Assert.Equal (coins.ToString (), Label ("Score"));
		Assert.Contains (Engine.Objects (), go => go.GetComponent<FishControl> () != null);
		Assert.Equal ("Stage", Engine.scene);
		Play ("wait 0.5");
		Assert.Equal ("Main", Engine.scene);
		Assert.Equal (100 + coins, PlayerPrefs.GetInt ("moneybox"));
	}

	[Fact]
	public void DoubledRewardCountsTwice ()
	{
		PlayerPrefs.SetInt ("redbox", 1);
		ToMenu ();
		Play ("tap Props", "tap handred", "tap procircle2", "tap Map", "tap blue1", "tap cmap1", "wait 2.1");
		int coins = 2 * Coins (Catch ());
		Assert.Equal (coins.ToString (), Label ("Score"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("allmoneybox"));
	}

	[Fact]
	public void FishShadowFollowsItsFishAndGoesWithIt ()
	{
		ToStage ();
		Play ("wait 2.1");
		ShadowControl shadow = Engine.Objects ().Select (go => go.GetComponent<ShadowControl> ()).First (s => s != null);
		// The shadow's scale is the fish animator's ShadowScale float divided by 100, compared to
		// three decimals.
		Assert.Equal (shadow.fishAnim.GetFloat ("ShadowScale") / 100f, shadow.transform.localScale.x, 3);
		Assert.Equal (shadow.target.GetComponent<FishControl> ().Bone.transform.position.x, shadow.transform.position.x);
		Catch ();
		// The shadow is destroyed with its caught fish, so it compares equal to null.
		Assert.True (shadow == null);
	}

	[Fact]
	public void PickUpIsRemovedAndItsUnknownTagScoresZero ()
	{
		ToStage ();
		MoveTo (Game.Find ("Pearl").transform.position);
		Assert.False (Shown ("Pearl"));
		// A pickup with an unknown tag prints this warning and adds nothing to the score.
		Assert.Contains ("Warning: The Fish's tag 'Untagged' is unknown.", output.ToString ());
		Assert.Equal ("0", Label ("Score"));
	}

	[Fact]
	public void ClickLogsTest ()
	{
		Game.Start ();
		Play ("tap Logo");
		// Debug.Log prints through Console.WriteLine, so the message lands in the captured output
		// followed by a line break.
		Assert.Contains ("test\n", output.ToString ());
	}
}
