/*
 * Plays each scenario by starting the built player as a separate dotnet process, writing a script
 * of commands to its input and checking what it prints. Folder makes a fresh working folder, with
 * a saved mission if one is asked for. Play runs the player in that folder and returns all of its
 * output. Levels reduces that output to the sequence of level numbers loaded. The constants are
 * command sequences whose touch coordinates fall on particular GUI rectangles, and the tests chain
 * them in the order a user would act.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Each job of the game, typed into the built player as a user types it.</summary>
public class JobTests
{
	/// <summary>
	/// Per LoadingScreenOpensTheMenu, 140 frames stay on the loading screen; the 141st loads menu
	/// level 24 and runs its Start.
	/// </summary>
	const string Menu = "frame 141\n";
	/// <summary>
	/// (350, 300) falls inside NewGame at 0.4, 0.6, which spans 320 to 420 by 288 to 338; the first
	/// frame handles the touch and the second loads the mission.
	/// </summary>
	const string Mission = Menu + "touch 350 300 Ended\nframe 2\n";
	/// <summary>
	/// (350, 210) falls inside Continue, which spans 320 to 420 by 192 to 242.
	/// </summary>
	const string Continue = "touch 350 210 Ended\nframe 2\n";
	/// <summary>
	/// Next hits _ADSTEXT!4 only once it has moved to 0.03, 0.2, spanning 24 to 124 by 96 to 146;
	/// Retry hits _ADSTEXT!2 at 0.02, 0.5, spanning 16 to 116 by 240 to 290.
	/// </summary>
	const string Next = "touch 50 110 Ended\nframe 2\n", Retry = "touch 50 260 Ended\nframe 2\n";
	/// <summary>
	/// Home spans 16 to 116 by 408 to 458 and Exit spans 680 to 780 by the same; Exit needs one
	/// frame only, because quitting ends the process.
	/// </summary>
	const string Home = "touch 50 430 Ended\nframe 2\n", Exit = "touch 700 430 Ended\nframe\n";

	/// <summary>A new working folder, with this mission saved unless it is 0.</summary>
	static string Folder(int saved = 0)
	{
		// Each test gets an empty folder, so no PlayerPrefs.txt carries over and GetInt returns 0.
		string folder = Directory.CreateTempSubdirectory().FullName;
		// A single key=value line, the format PlayerPrefs parses.
		if (saved > 0) File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), "level=" + saved + "\n");
		return folder;
	}

	/// <summary>Runs the built player in the folder with these lines on its standard input.</summary>
	static string Play(string input, string folder = null)
	{
		// The working folder is where the player reads and writes PlayerPrefs.txt.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "player.dll"))
		{ WorkingDirectory = folder ?? Folder(), RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process player = Process.Start(start);
		player.StandardInput.Write(input);
		// Closing input makes ReadLine return null, which ends the player's loop and lets the
		// process exit.
		player.StandardInput.Close();
		// Output is read to the end before waiting, so a full output pipe cannot block the player.
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return output;
	}

	/// <summary>The levels loaded, in order.</summary>
	static string Levels(string output)
	{
		// For example, "level 0\nlevel 24\n" becomes "0 24".
		return string.Join(" ", output.Split('\n').Where(l => l.StartsWith("level ")).Select(l => l.Substring(6)));
	}

	[Fact]
	public void LoadingScreenOpensTheMenu()
	{
		// The second call proves that the 141st frame is the one that loads the menu.
		Assert.EndsWith("level 0\nlevel 24\n", Play("frame 140\nframe\n"));
		Assert.DoesNotContain("level 24", Play("frame 140\n"));
	}

	[Fact]
	public void NewGameLoadsMissionOneEvenWithFourSaved()
	{
		// The saved mission 4 has no effect on New Game.
		Assert.Equal("0 24 1", Levels(Play(Mission, Folder(4))));
	}

	[Fact]
	public void ContinueLoadsAndShowsTheSavedMissionOrOne()
	{
		// ContinueText is shown in the menu before Continue is touched.
		string output = Play(Menu + "show ContinueText\n" + Continue, Folder(4));
		Assert.Contains("text \"Continue mission 4\"", output);
		Assert.Equal("0 24 4", Levels(output));
		output = Play(Menu + "show ContinueText\n" + Continue);
		Assert.Contains("text \"Continue mission 1\"", output);
		Assert.Equal("0 24 1", Levels(output));
	}

	[Fact]
	public void MenuPanelSwapsPanelsAndStartsQuitsOrContinues()
	{
		string output = Play(Menu + "show Panel1\nshow Panel2\nsend Menu StartGame\nshow Panel1\nshow Panel2\nframe\n");
		// A panel has no components, so its line ends "active True " and the word before the last
		// empty one is the flag.
		string[] active = output.Split('\n').Where(l => l.StartsWith("Panel")).Select(l => l.Split(' ')[^2]).ToArray();
		Assert.Equal(new[] { "True", "False", "False", "True" }, active);
		Assert.Equal("0 24 1", Levels(output));
		Assert.EndsWith("quit\n", Play(Menu + "send Menu ExitGame\n"));
		// Continue loads saved mission 4, and Next after the finish loads 5.
		Assert.Equal("0 24 4 5", Levels(Play(Menu + "send Menu Continue\nframe\nhit Finish\n" + Next, Folder(4))));
		// Retry after a crash on Land1 reloads the same mission 4.
		Assert.Equal("0 24 4 4", Levels(Play(Menu + "send Menu Continue\nframe\nhit Land1\n" + Retry, Folder(4))));
	}

	[Fact]
	public void KeysDriveTheCarAndTurnTheWheels()
	{
		// w stays held across frames until "key w up".
		string output = Play(Mission + "key w down\nframe\nshow w2\nframe\nshow :HLFW002\nshow w1\nkey w up\nkey s down\nframe\nshow w4\n"
			+ "key s up\nkey a down\nkey c down\nframe\nshow car\nshow w4\n");
		Assert.Contains("w2 position (0, 0, 0) rotation {X:0 Y:0 Z:0 W:1} scale (1, 1, 1) active True motorTorque 100 brakeTorque 0 rpm 100\n", output);
		Assert.Contains(":HLFW002 position (0, 0, 0) rotation {X:-0.173648", output);
		Assert.Contains("w4 position (0, 0, 0) rotation {X:0 Y:0 Z:0 W:1} scale (1, 1, 1) active True motorTorque -100", output);
		Assert.Contains("w1 position (0, 0, 0) rotation {X:0 Y:0 Z:0 W:1} scale (1, 1, 1) active True motorTorque 100", output);
		Assert.EndsWith("active True motorTorque 0 brakeTorque 0 rpm 0\n", output);
		Assert.Contains("car position (-0.000436", output);
		Assert.Contains("rotation {X:0 Y:-0.004363", output);
		Assert.Contains("centerOfMass (0, -1.38, 0)", output);
	}

	[Fact]
	public void BrakeShowsTheBrakeLightsAndStopsTheWheels()
	{
		// send calls the handlers on car directly instead of going through the touch buttons.
		string output = Play(Mission + "send car MMAcclrate\nsend car MMBrake\nframe\nshow SLB1\nshow w2\nsend car MMBrakeRelease\nframe\nshow SLB2\n");
		Assert.Contains("SLB1 position (0, 0, -0.01107455)", output);
		Assert.Contains("motorTorque 0 brakeTorque 1E+10 rpm 0\n", output);
		Assert.Contains("SLB2 position (0, 0, 55)", output);
	}

	[Fact]
	public void TouchButtonsDriveSteerAndSwapTheGasTexture()
	{
		// (700, 40) falls inside the gas button, which spans 680 to 780 by 24 to 74.
		string output = Play(Mission + "send car MMAcclrate\nsend car MMRight\nframe\nshow w4\nsend car MMRightRelease\nframe\nshow car\n"
			+ "touch 700 40 Began\nframe\nshow w1\nshow GuiBtnGas\ntouch 700 40 Ended\nframe\nshow GuiBtnGas\n");
		Assert.Contains("w4 position (0, 0, 0) rotation {X:0 Y:0 Z:0 W:1} scale (1, 1, 1) active True motorTorque 100 brakeTorque 0 rpm 100\n", output);
		Assert.Contains("car position (0, 0, 0) rotation {X:0 Y:0.004363", output);
		Assert.Contains("w1 position (0, 0, 0) rotation {X:0 Y:0 Z:0 W:1} scale (1, 1, 1) active True motorTorque 100", output);
		Assert.Contains("active True texture pressed TapAccelerator\n", output);
		Assert.EndsWith("active True texture released TapAccelerator\n", output);
	}

	[Fact]
	public void TrailerWheelsFollowTheCrossedWheels()
	{
		string output = Play(Mission + "key w down\nframe 3\nshow a2\nshow a3\n");
		Assert.Contains("a2 position (0, 0, 0) rotation {X:0.325568", output);
		Assert.Contains("a3 position (0, 0, 0) rotation {X:-0.342020", output);
	}

	[Fact]
	public void CrashShowsTheFailureMessagesOnlyOnLandOneAndTwo()
	{
		// After Land3 the message stays at -3000, yet the wheel still gets no torque.
		string output = Play(Mission + "hit Land3\nshow _ADSTEXT!\nkey w down\nframe\nshow w2\n");
		Assert.Contains("_ADSTEXT! position (-3000, 0.65, 0)", output);
		Assert.Contains("active True motorTorque 0 brakeTorque 0 rpm 0\n", output);
		output = Play(Mission + "hit Land2\nshow _ADSTEXT!\nshow _ADSTEXT!2\n");
		Assert.Contains("_ADSTEXT! position (0.02, 0.65, 0)", output);
		Assert.Contains("_ADSTEXT!2 position (0.02, 0.5, 0)", output);
	}

	[Fact]
	public void FinishShowsTheCompletionMessagesAndMovesTheButtonsAway()
	{
		string output = Play(Mission + "key w down\nframe\nhit Finish\nframe\nshow w2\nhit Land1\nhit Finish\nshow _ADSTEXT!2\nshow _ADSTEXT!3\nshow _ADSTEXT!4\nshow GuiBtnStop\n");
		Assert.Contains("_ADSTEXT!2 position (-3000, 0.5, 0)", output);
		Assert.Contains("_ADSTEXT!3 position (0.03, 0.35, 0)", output);
		Assert.Contains("_ADSTEXT!4 position (0.03, 0.2, 0)", output);
		Assert.Contains("GuiBtnStop position (-30000, 0.05, 0)", output);
		Assert.Contains("motorTorque 0 brakeTorque 0 rpm 0\n", output);
	}

	[Fact]
	public void NextMissionLoadsOnlyAfterTheFinishAndSavesIt()
	{
		// The first Next comes before the finish, when _ADSTEXT!4 is still off screen, so only the
		// second one loads mission 2.
		string output = Play(Mission + Next + "hit Finish\n" + Next + "key w down\nframe\nshow w2\n");
		Assert.Equal("0 24 1 2", Levels(output));
		Assert.Contains("motorTorque 100", output);
		string folder = Folder(6);
		// After mission 6 is finished, Next loads 1, and the next run in the same folder continues
		// from 1.
		Assert.Equal("0 24 6 1", Levels(Play(Menu + Continue + "hit Finish\n" + Next, folder)));
		Assert.Equal("0 24 1", Levels(Play(Menu + Continue, folder)));
	}

	[Fact]
	public void AfterACrashOnlyRetryWorksAndTurnsDrivingBackOn()
	{
		// After the crash, Home and Exit are touched without effect; the level list shows no 0 and
		// no quit appears.
		string output = Play(Mission + "hit Land1\n" + Home + Exit + Retry + "key w down\nframe\nshow w2\n");
		Assert.Equal("0 24 1 1", Levels(output));
		Assert.DoesNotContain("quit", output);
		Assert.Contains("motorTorque 100", output);
	}

	[Fact]
	public void HomeLoadsTheLoadingScreen()
	{
		Assert.Equal("0 24 1 0", Levels(Play(Mission + Home)));
	}

	[Fact]
	public void ExitQuits()
	{
		Assert.EndsWith("quit\n", Play(Mission + Exit));
	}

	[Fact]
	public void CameraButtonTurnsTheOrbitOnAndOff()
	{
		// The Moved touch gives a Mouse X of 90; turning (0, 3, -10) by 90 degrees about up around
		// a car at the origin gives x = -10.
		string output = Play(Mission + "touch 400 430 Began\nframe\ntouch 10 10 Moved 90 0\nframe\nshow Main Camera\n"
			+ "touch 400 430 Canceled\nframe\ntouch 10 10 Moved 90 0\nframe\nshow Main Camera\n");
		string[] shown = output.Split('\n').Where(l => l.StartsWith("Main Camera")).ToArray();
		Assert.StartsWith("Main Camera position (-10, ", shown[0]);
		// After Canceled the second drag leaves the camera where it was, so both lines are equal.
		Assert.Equal(shown[0], shown[1]);
	}
}
