/*
 * Each test gets a new instance, whose constructor captures Console output and relaunches the
 * game; the relaunch clears PlayerPrefs and rebuilds the scene. A test then feeds input lines
 * through Play to Program.Run, as if they were read from standard input. It checks active objects,
 * PlayerPrefs strings, materials, camera poses or counts of printed lines. Player prints script
 * exceptions instead of throwing them, so some failures are checked as output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the scene that example/ builds with the lines that it reads. The engine's state is
/// static, so these tests stay in one class, which xunit runs one test at a time.
/// </summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests ()
	{
		// Set before Launch so the launch frame's output, such as the first interstitial, is
		// captured too.
		Console.SetOut(output);
		Program.Launch();
	}

	/// <summary>
	/// Each line runs at least one frame: a method-and-argument line is sent to UI and followed by
	/// one frame, while "wait 1" runs round(1 / 0.02) = 50 frames.
	/// </summary>
	static void Play (params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	/// <summary>
	/// The lookup ignores case, so "MenuCamera" and "menuCamera" name one object; a name the scene
	/// never built throws KeyNotFoundException.
	/// </summary>
	static bool Active (string name)
	{
		return Program.objects[name].activeSelf;
	}

	/// <summary>
	/// Counts lines, not occurrences, across all output since the constructor, so expected totals
	/// include the interstitial printed at launch.
	/// </summary>
	int Count (string text)
	{
		return output.ToString().Split('\n').Count(line => line.Contains(text));
	}

	[Fact]
	public void PlayOpensTheGaragePanel ()
	{
		Play("MainMenu play");
		Assert.True(Active("garagePanel"));
		Assert.False(Active("menuPanel"));
	}

	[Fact]
	public void MainMenuBuildsTheSceneAgainAndAnUnlockedCarStaysUnlocked ()
	{
		Play("CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar", "MainMenu openLock", "MainMenu yes", "MainMenu play");
		GameObject ui = Program.objects["UI"];
		// Player.Load, unlike Launch, leaves PlayerPrefs.values in place, so the unlock made above
		// survives the rebuild; the new UI object shows that Build ran again.
		Play("MainMenu mainMenu");
		Assert.NotSame(ui, Program.objects["UI"]);
		Assert.False(Active("garagePanel"));
		Play("CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar");
		Assert.True(Active("garageCars3"));
		Assert.False(Active("openLock"));
	}

	[Fact]
	public void RateOpensTheStorePage ()
	{
		Play("MainMenu rate");
		Assert.Equal(1, Count("OpenURL market://details?id=com.example.ForestCarDrift"));
	}

	[Fact]
	public void CarSelectStepsThroughTheCarsWithinZeroToFiveAndShowsTheLock ()
	{
		Play("CarSelect leftCar");
		Assert.True(Active("garageCars0"));
		Play("CarSelect rightCar", "CarSelect rightCar");
		Assert.False(Active("openLock"));
		Play("CarSelect rightCar");
		Assert.True(Active("openLock"));
		// Six rightCar taps from car 0 in all would pass 5, so the index is expected to stay at 5
		// with only one car shown.
		Play("CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar");
		Assert.True(Active("garageCars5"));
		Assert.Equal(1, Enumerable.Range(0, 6).Count(i => Active("garageCars" + i)));
	}

	[Fact]
	public void OpenLockShowsTheCarsLabelAndYesUnlocksItWhileNoHidesTheBalloon ()
	{
		Play("CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar", "MainMenu openLock");
		Assert.True(Active("commentLockLabel"));
		Assert.False(Active("fbLockLabel") || Active("downloadLockLabel"));
		Play("MainMenu yes");
		Assert.Equal("true", PlayerPrefs.GetString("aracKilit4"));
		Assert.Equal(1, Count("OpenURL market://details?id=com.example.ForestCarDrift"));
		Assert.False(Active("openLock") || Active("lockBalon"));
		Play("MainMenu openLock", "MainMenu no");
		Assert.False(Active("lockBalon"));
	}

	[Fact]
	public void GaragePlayDrivesTheChosenCar ()
	{
		Play("CarSelect rightCar", "MainMenu garagePlay");
		Assert.True(Active("cars1") && Active("level") && Active("mainCamera"));
		Assert.False(Active("menuCamera") || Active("cars0"));
		Assert.Equal("true", PlayerPrefs.GetString("AdmobTamEkran"));
		Play("MainMenu mainMenu", "CarSelect rightCar", "CarSelect rightCar", "CarSelect rightCar", "MainMenu garagePlay");
		Assert.True(Active("cars2"));
		Assert.False(Active("cars3"));
	}

	[Fact]
	public void MenuPlayStartsTheDrive ()
	{
		Play("Menu play");
		Assert.True(Active("aracPanel") && Active("MainCamera"));
		Assert.False(Active("mainMenu") || Active("MenuCamera"));
		Assert.Equal("false", PlayerPrefs.GetString("Pause"));
		Assert.Equal("true", PlayerPrefs.GetString("AdmobTamEkran"));
	}

	[Fact]
	public void ModificationMenuShowsTheTappedOneAndANameThatIsNoNumberThrows ()
	{
		Play("ModifiyeSecenekleriMenu 1", "ModifiyeSecenekleriMenu 2");
		Assert.True(Active("ModifiyeSecenekleri2"));
		Assert.False(Active("ModifiyeSecenekleri1"));
		Play("ModifiyeSecenekleriMenu back");
		// The argument reaches the script as a GameObject named back; Player.Call catches the
		// FormatException and prints it as one line.
		Assert.Equal(1, Count("FormatException"));
	}

	[Fact]
	public void PaintAndBodyTexture ()
	{
		Play("CamRenkModifiye 8", "FullBodyModifiye 2");
		Assert.Equal(Color.red, Program.materials["CamMaterial"].color);
		Assert.Equal("FullBodyTexture2", Program.materials["FullBodyMaterial"].mainTexture.name);
	}

	[Fact]
	public void PauseAndContinue ()
	{
		Play("Menu play", "Properties pause");
		Assert.True(Active("pausePanel"));
		Assert.False(Active("aracPanel"));
		Assert.Equal("true", PlayerPrefs.GetString("Pause"));
		Play("Pause continue");
		Assert.False(Active("pausePanel"));
		Assert.Equal("false", PlayerPrefs.GetString("Pause"));
	}

	[Fact]
	public void LowQualityHidesSkidmarksAndSmokeAndSoundOffMutes ()
	{
		Play("Settings high", "Settings low", "Settings soundOff");
		Assert.False(Active("Skidmarks") || Active("smokeEmitter"));
		Assert.Equal(0, Program.objects["MainCamera"].GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void ReklamRaisesAdmobOnTheFourthTapAndMobileCoreOnTheNinth ()
	{
		Play("CamRenkModifiye 1", "CamRenkModifiye 1", "CamRenkModifiye 1");
		Assert.Equal("", PlayerPrefs.GetString("AdmobTamEkran"));
		Play("CamRenkModifiye 1");
		Assert.Equal("true", PlayerPrefs.GetString("AdmobTamEkran"));
		Play("CamRenkModifiye 1", "CamRenkModifiye 1", "CamRenkModifiye 1", "CamRenkModifiye 1");
		// The count includes the launch interstitial, so 1 after eight taps means none yet, and 2
		// after the ninth means one.
		Assert.Equal(1, Count("interstitial shows"));
		Play("CamRenkModifiye 1");
		Assert.Equal(2, Count("interstitial shows"));
		Assert.Equal("false", PlayerPrefs.GetString("MobileCoreTamEkran"));
	}

	[Fact]
	public void TheCameraFliesToTheGarageAndOnToAModificationMenu ()
	{
		Transform camera = Program.objects["MenuCamera"].transform;
		Play("Menu garage", "wait 1");
		// After the "Menu garage" frame and 50 more, the camera should lie between the menu pose
		// (z 37) and the garage (z 26), still in flight.
		Assert.InRange(camera.position.z, 26.5f, 36.5f);
		Play("wait 1");
		Assert.Equal(new Vector3(14, 2, 26), camera.position);
		Assert.Equal(new Vector3(14, -45, 2), camera.eulerAngles);
		Play("ModifiyeSecenekleriMenu 1", "wait 2");
		Assert.Equal(new Vector3(8.5f, 3, 26), camera.position);
	}

	[Fact]
	public void AnInterstitialShowsAtStart ()
	{
		Assert.Equal(1, Count("interstitial shows"));
	}

	[Fact]
	public void TheMobileCoreFlagShowsOneInterstitialOnTheNextFrame ()
	{
		Play("MainMenu no");
		Assert.Equal(2, Count("interstitial shows"));
		Assert.Equal("false", PlayerPrefs.GetString("MobileCoreTamEkran"));
		Play("wait 0.1");
		Assert.Equal(2, Count("interstitial shows"));
	}

	[Fact]
	public void TheBackKeyShowsTheExitInterstitialAndQuits ()
	{
		Assert.Equal(0, Count("the game quits"));
		// Escape counts as released for the next frame only, since Player.Frame clears
		// Input.released at its end.
		Play("key Escape");
		Assert.Equal(2, Count("interstitial shows"));
		Assert.Equal(1, Count("the game quits"));
	}

	[Fact]
	public void TheBackKeyClosesAShowingStickee ()
	{
		Program.objects["MobileCoreManager"].GetComponent<MobileCoreManager>().OnStickeezEvent("AD_UNIT_READY");
		Assert.Equal(1, Count("the stickee shows"));
		Play("key Escape");
		Assert.Equal(1, Count("the stickee closes"));
		Assert.Equal(1, Count("interstitial shows"));
		Assert.Equal(0, Count("the game quits"));
	}

	[Fact]
	public void CrossAdOpensTheAddressInTheFeed ()
	{
		string feed = Path.GetTempFileName();
		// The padding around the address checks that CrossAd trims the feed text.
		File.WriteAllText(feed, " market://details?id=com.example.Feed\n");
		Program.feed = new Uri(feed).AbsoluteUri;
		Program.Launch();
		Play("wait 0.1", "MainMenu crossAd");
		Assert.Equal(1, Count("OpenURL market://details?id=com.example.Feed"));
		File.Delete(feed);
	}
}
