/*
 * Runs the game's scripts end to end through the headless player and checks what it prints. Play
 * feeds a command script to Program.Main through a redirected console and returns the output. The
 * assertions look for scene loads, facade calls and the lines the show command prints. Tests that
 * span several screens split the output on "Loaded scene" or "object Copter" to check each part
 * alone.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test types a command script into the player, as its start command does, and reads what it prints.
// One class, so the tests run one at a time: PlayerPrefs and the scripts' statics are shared.
public class JobTests {

	public JobTests()
	{
		// xUnit makes a new instance per test, so PlayerPrefs are cleared before each test but not
		// between two Play calls in the same test.
		PlayerPrefs.DeleteAll();
	}

	static string Play(string scene, string commands)
	{
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(commands));
		Console.SetOut(output);
		// Main resets the quit flag, held buttons and pending input and loads the scene itself,
		// then reads commands until the input ends, a quit line comes or Application.Quit is
		// called; other statics carry over from earlier calls.
		Program.Main(new[] { scene });
		return output.ToString();
	}

	// Lifts for the given frames, collects the five coins, lands and draws the screen that follows.
	static string Win(int liftFrames)
	{
		// Five coins at 50 each make 250. The next screen loads at the end of the 20th frame after
		// landing, and since Load runs no OnGUI, one more frame is needed before show lists that
		// screen.
		return "hold Fire1\nframe " + liftFrames + "\nrelease Fire1\n" + string.Concat(Enumerable.Repeat("trigger Copter Point\n", 5))
			+ "collide Copter HeliPad\nframe 20\nframe\nshow\n";
	}

	// Clicks every button of the facade demo's two-column grid.
	static string ClickButtons(int count)
	{
		// i / 2 is integer division, so i = 0 clicks (100, 30), i = 1 clicks (900, 30), i = 2
		// clicks (100, 75.2), and i = 24, the last of 25, clicks (100, 572.4).
		return string.Concat(Enumerable.Range(0, count).Select(i => "click " + (i % 2 == 0 ? 100 : 900) + " " + (30 + i / 2 * 45.2f) + "\n"));
	}

	[Fact]
	public void FlyLiftsRemovesTheHintAndTouchesMoveAndTilt()
	{
		// Touch y is typed from the top, like GUI rects, so (300, 620) falls inside the button
		// asserted at (256, 576, 166.4, 108), and (100, 620) lies to the left of it.
		string output = Play("Level01", """
			hold Fire1
			frame 3
			release Fire1
			touch 0 300 620 Began
			frame 2
			show
			touch 0 300 620 Ended
			frame
			show
			touch 1 100 620 Began
			frame 2
			show
			touch 1 100 620 Ended
			frame
			show
			touch 1 100 620 Began 2
			frame
			touch 1 100 620 Ended 2
			frame
			show
			""");
		Assert.Contains("Destroy Hint", output);
		Assert.Contains("button (256, 576, 166.4, 108)", output);
		Assert.Contains("label MISSION : 0\nlabel SCORE : 0\nlabel TIME : 0 M : 0 S", output);
		Assert.DoesNotContain("BEST TIME", output);
		Assert.Contains("velocity (1.5, 1) gravityScale 1 eulerAngles (0, 170, 8)", output);
		Assert.Contains("eulerAngles (0, 170, 0)", output);
		Assert.Contains("velocity (-1.5, 1) gravityScale 1 eulerAngles (0, 350, 8)", output);
		Assert.Contains("eulerAngles (0, 350, 0)", output);
		// [^1] is the text after the last Copter line, which comes from the final show, after the
		// tap-count-2 touch.
		Assert.Contains("eulerAngles (0, 350, 0)", output.Split("object Copter")[^1]);
	}

	[Fact]
	public void CoinAddsFiftyWithEffectAndSound()
	{
		string output = Play("Level01", "trigger Copter Point\nframe\nshow\n");
		// The clone is named after the blank Effect object that Load assigns to
		// SpecialEffectsHelper, and the coin, named Point by the trigger command, is destroyed
		// after the sound plays.
		Assert.Contains("Instantiate Effect(Clone)\nAudioSource.PlayClipAtPoint (no clip) at (0, 0, 0)\nDestroy Point", output);
		Assert.Contains("label SCORE : 50", output);
	}

	[Fact]
	public void LandingWithAllCoinsLoadsTheWinScreenTwentyFramesLater()
	{
		// Showing after 19 frames catches the copter once; Single proves that the show after the
		// 20th frame, on the win screen, has no Copter line.
		string output = Play("Level01", Win(30).Replace("frame 20\nframe", "frame 19\nshow\nframe"));
		Assert.Single(output.Split("object Copter")[1..]);
		Assert.Contains("label SCORE : 250", output.Split("Loaded scene WinScreen")[1]);
	}

	[Fact]
	public void LandingWithAnotherScoreShowsTheNotCollectedWindowUntilTheNextLift()
	{
		// With 50 instead of 250, no WinScreen loads. Show prints only the last GUI pass, so the
		// window that is counted once was drawn before the lift and is gone after it.
		string output = Play("Level01", "trigger Copter Point\ncollide Copter HeliPad\nframe 20\nshow\nhold Fire1\nframe\nrelease Fire1\nshow\n");
		Assert.DoesNotContain("WinScreen", output);
		Assert.Single(output.Split("window (320, 216, 640, 288)")[1..]);
	}

	[Fact]
	public void CrashKillsAndLoadsTheDeathScreenSixtyFramesLater()
	{
		string output = Play("Level01", "collide Copter Rock collide\nframe 59\nshow\nframe\n");
		Assert.Contains("Animator.SetBool Dead True", output);
		// The first AudioSource is the one Add puts on the copter, and the second is the DeadSound
		// one that Load adds.
		Assert.Contains("gravityScale 0 eulerAngles (0, 0, 0) | AudioSource enabled True mute False volume 1 | AudioSource enabled True", output);
		Assert.True(output.IndexOf("object Copter") < output.IndexOf("Loaded scene DeadScreen"));
	}

	[Fact]
	public void MuteSilencesCoinsAndHoldsInTheNextLevel()
	{
		string output = Play("Level01", "click 1200 50\nframe\nshow\ntrigger Copter Point\nload Level02\nframe\nshow\n");
		Assert.Equal(1, PlayerPrefs.GetInt("audiocount"));
		Assert.Equal(2, output.Split("| AudioSource enabled True mute True volume 1 | AudioSource enabled False mute False volume 0").Length - 1);
		Assert.DoesNotContain("PlayClipAtPoint", output);
		// The constructor ran once for both Plays, so this run starts with audiocount 1, and the
		// same click sets it back to 0.
		output = Play("Level02", "frame\nclick 1200 50\nframe\nshow\n");
		Assert.Equal(0, PlayerPrefs.GetInt("audiocount"));
		Assert.Contains("mute False volume 1 | AudioSource enabled False mute False volume 1", output);
	}

	[Fact]
	public void HomeLoadsTheLevelScreen()
	{
		Assert.Contains("Loaded scene LevelScreen: empty", Play("Level01", "click 1080 50\n"));
	}

	[Fact]
	public void WinScreenShowsTheRunOpensLinksAndLoadsMissionZerosScenes()
	{
		string output = Play("Level01", Win(30) + "click 1160 100\nclick 1160 250\nclick 1100 340\nclick 1100 450\nclick 350 620\nload WinScreen\nclick 700 620\n");
		Assert.Contains("HualeFacade.ShowAd AD_MODE_FULLPAGE AD_POS_WIN", output);
		Assert.Contains("label MISSION : 0\nlabel SCORE : 250\nlabel TOTAL TIME : 0 M : 0S\nlabel BEST TIME : 0 M : 0 S", output);
		Assert.Contains("OpenURL https://www.facebook.com/ExampleStudio\nApplication.OpenURL https://twitter.com/examplestudio\n"
			+ "Application.OpenURL https://www.facebook.com/ExampleStudio\nApplication.OpenURL http://market.android.com/search?q=pub:ExampleStudio\n"
			+ "Loaded scene Level01", output);
		Assert.EndsWith("Loaded scene Level02\nHualeFacade.CloseBanner\n", output);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelCount"));
	}

	[Fact]
	public void WinScreenKeepsTheBestTimeAndLoadsMissionNsScenes()
	{
		PlayerPrefs.SetInt("LevelCount", 3);
		// Time.deltaTime is fixed at 1/60 s, so 130, 190, 3660 and 60 lift frames come to about 2,
		// 3, 61 and 1 s; the best time changes only when a run is shorter.
		string output = Play("Level03", Win(130) + "click 350 620\n" + Win(190) + "click 350 620\n" + Win(3660) + "click 350 620\n" + Win(60) + "click 700 620\n");
		string[] screens = output.Split("Loaded scene WinScreen")[1..];
		Assert.Contains("TOTAL TIME : 0 M : 2S\nlabel BEST TIME : 0 M : 2 S", screens[0]);
		Assert.Contains("TOTAL TIME : 0 M : 3S\nlabel BEST TIME : 0 M : 2 S", screens[1]);
		Assert.Contains("TOTAL TIME : 1 M : 1S\nlabel BEST TIME : 0 M : 2 S", screens[2]);
		Assert.Contains("TOTAL TIME : 0 M : 1S\nlabel BEST TIME : 0 M : 1 S", screens[3]);
		Assert.Contains("Loaded scene Level03", screens[0]);
		Assert.EndsWith("Loaded scene Level04\nHualeFacade.CloseBanner\n", output);
		Assert.Equal(4, PlayerPrefs.GetInt("LevelCount"));
	}

	[Fact]
	public void DeathScreenOnlyReadsTheBestTime()
	{
		PlayerPrefs.SetInt("LevelCount", 3);
		PlayerPrefs.SetFloat("BestSecond3", 5f);
		PlayerPrefs.SetFloat("BestMinute3", 1f);
		string output = Play("Level03", "collide Copter Rock collide\nframe 61\nshow\nclick 1100 360\nclick 1100 100\nclick 1100 250\nclick 500 620\n");
		Assert.Contains("HualeFacade.ShowAd AD_MODE_BANNER AD_POS_BOTTOM_CENTER", output);
		Assert.Contains("label MISSION : 3\nlabel SCORE : 0\nlabel TOTAL TIME : 0 M : 0 S\nlabel BEST TIME : 1 M : 5 S", output);
		Assert.Equal(5f, PlayerPrefs.GetFloat("BestSecond3"));
		Assert.Contains("OpenURL http://market.android.com/search?q=pub:Iyanagames\nApplication.OpenURL https://www.facebook.com/RentetroGames\n"
			+ "Application.OpenURL https://twitter.com/iyanagames\nLoaded scene Level03", output);
	}

	[Fact]
	public void MissionTenEndsOnTheCompleteScreenWhichKeepsItsBestTime()
	{
		// Setting WinScript.Level1 to 9 makes (700, 620) load Level010, which the player's level
		// pattern accepts; each of the three wins then loads CompleteMission.
		string output = Play("WinScreen", "set WinScript.Level1 9\nclick 700 620\n" + Win(130) + "click 1160 100\nclick 1160 250\nclick 1100 390\nclick 500 620\n" + Win(3660) + "click 500 620\n" + Win(60));
		string[] screens = output.Split("Loaded scene CompleteMission")[1..];
		Assert.Equal(3, screens.Length);
		Assert.Contains("HualeFacade.ShowAd AD_MODE_BANNER AD_POS_BOTTOM_CENTER", screens[0]);
		Assert.Contains("label MISSION : 10\nlabel SCORE : 250\nlabel TOTAL TIME : 0 M : 2 S\nlabel BEST TIME : 0 M : 2 S", screens[0]);
		Assert.Contains("OpenURL https://www.facebook.com/RentetroGames\nApplication.OpenURL https://twitter.com/iyanagames\n"
			+ "Application.OpenURL https://www.facebook.com/RentetroGames\nLoaded scene Level010", screens[0]);
		Assert.Contains("label TOTAL TIME : 1 M : 1 S\nlabel BEST TIME : 0 M : 2 S", screens[1]);
		Assert.Contains("label TOTAL TIME : 0 M : 1 S\nlabel BEST TIME : 0 M : 1 S", screens[2]);
	}

	[Fact]
	public void BackKeyHandsQuittingToTheFacade()
	{
		// Quit sets Application.quitting, which stops Main's loop, so the trailing show never
		// runs.
		Assert.EndsWith("HualeFacade.OnQuit\nApplication.Quit\n", Play("AllGame", "key Escape\nframe\nshow\n"));
	}

	[Fact]
	public void QuitWindowNoHidesItAndYesQuits()
	{
		// (800, 400) hides the window, so only the first show draws it; (500, 400) quits straight
		// from the click, since a click runs OnGUI itself.
		string output = Play("AllGame", "set AllGame.quitactive true\nframe\nshow\nclick 800 400\nframe\nshow\nset AllGame.quitactive true\nclick 500 400\n");
		Assert.Single(output.Split("window (320, 144, 768, 432)")[1..]);
		Assert.EndsWith("Application.Quit\n", output);
	}

	[Fact]
	public void AnimatedBodyMovesBackThenLiftsForwardThenFalls()
	{
		string output = Play("Animated", "collide Animated btm\nframe\nshow\ncollide Animated left\nframe\nshow\ncollide Animated Right\nframe\nshow\n");
		// Cutting out the eulerAngles text lets the \n after gravityScale anchor the match to a
		// line end.
		Assert.Contains("velocity (-1.5, 0) gravityScale 1\n", output.Replace(" eulerAngles (0, 0, 0)", ""));
		Assert.Contains("velocity (1.5, 0.017) gravityScale 0\n", output.Replace(" eulerAngles (0, 0, 0)", ""));
		Assert.EndsWith("velocity (1.5, 0.017) gravityScale 1 eulerAngles (0, 0, 0)\n", output);
	}

	[Fact]
	public void FacadeDemoButtonsReachTheFacade()
	{
		string output = Play("Demo", ClickButtons(25) + "key Home\nframe\n");
		Assert.StartsWith("Loaded scene Demo\nHualeFacade.Init\nHualeFacade.ShowAd AD_MODE_FULLPAGE AD_POS_START\n", output);
		Assert.Contains("HualeFacade.DoBilling 0: unpaid\nHualeFacade.SignOut\nHualeFacade.SignIn\n", output);
		Assert.Contains("HualeFacade.OnResume: 0 free gold\nToast: You have got $0.\n", output);
		Assert.EndsWith("HualeFacade.Boost\nHualeFacade.OnQuit\nApplication.Quit\n", output);
	}

	[Fact]
	public void FacadeTestScreenToastsTheConfigAndQuitsDirectly()
	{
		string output = Play("Test", ClickButtons(25) + "key Backspace\nframe\n");
		Assert.Contains("Toast: {\"langCode\":", output);
		Assert.Contains("HualeFacade.IncrementAchievement ACHIEVEMENT_ID 1\n", output);
		Assert.EndsWith("HualeFacade.Share with a screen capture\nApplication.Quit\n", output);
	}

	[Fact]
	public void GamepadDemoSetsTheCursorAndToastsStickMoves()
	{
		string output = Play("NibiruDemo", "click 100 30\nclick 900 30\nstick left 1 0.5 -0.25\nstick right 2 1 0\n");
		Assert.Contains("Toast: {\"langCode\":", output);
		Assert.EndsWith("NibiruHelper.SetAutoCursorMode True\nNibiruHelper.ShowCursor True\nNibiruHelper.ShowCursor False\n"
			+ "Toast: Left Stick : 1 , 0.5 , -0.25\nToast: Right Stick : 2 , 1 , 0\n", output);
	}
}
