using System.Diagnostics;
using System.IO;
using Xunit;

public class JobTests
{
	/// <summary>Runs the built player in a new folder with these lines on its standard input.</summary>
	static string Play(string input)
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "player.dll"))
		{ WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process player = Process.Start(start);
		player.StandardInput.Write(input);
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return output;
	}

	[Fact]
	public void LoadingScreenOpensTheMenu()
	{
		Assert.EndsWith("level 0\nlevel 24\n", Play("frame 140\nframe\n"));
		Assert.DoesNotContain("level 24", Play("frame 140\n"));
	}
}
