/*
 * Runs the built host as a child process with scripted console lines and checks what it prints:
 * loading labels, scene open times, ad, pop-up and analytics messages, enemy distances and mission
 * state. The Android test instead calls the analytics setup in-process and captures Console
 * output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
	static string Play(params string[] lines)
	{
		var game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(string.Join("\n", lines) + "\n");
		// Closing input ends the host's reader, so its loop can finish after the last line and
		// ReadToEnd returns.
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd();
	}

	[Fact]
	public void LoadingScreenStepsTheEnlargedLetterThenOpensStartAfterThreeSeconds()
	{
		var output = Play();
		var labels = output.Split('\n').Where(l => l.Contains("<size=26>")).ToArray();
		// The enlarged letter steps along Loading... one position per label: i = 0 gives
		// <size=26>L</size>oading..., and i = 10 wraps back to the L.
		Assert.Equal(Enumerable.Range(0, 11).Select(i => "Loading...".Insert(i % 10 + 1, "</size>").Insert(i % 10, "<size=26>")), labels.Take(11));
		Assert.InRange(labels.Length, 25, 38);
		// Start must open between 3.00 and 3.09 s of game time.
		Assert.Matches(@"\nStart opens at 3\.0\d s\n", output);
		Assert.Contains("analytics: start YOUR_UMENG_IOS_APP_KEY App Store\n", output);
	}

	[Fact]
	public void AnalyticsOnAndroidUseTheAndroidKeyAndGooglePlay()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Application.platform = RuntimePlatform.Android;
		UMengManger.instance.Init();
		Assert.Equal("analytics: start YOUR_UMENG_ANDROID_APP_KEY Google Play\nanalytics: logging True\nanalytics: level Start begun\n", output.ToString());
	}

	[Fact]
	public void StartMenuShowsTheInterstitialOnTheFirstVisitOnlyAndBackQuits()
	{
		Assert.Matches(@"\nStart opens.*\nads: interstitial shown\nLevel List opens.*\n.*\nStart opens.*\ncross-promotion: app exit\n$", Play("play", "back", "back"));
	}

	[Fact]
	public void LevelListShowsThePopUpOnTheFirstVisitOnlyAndBackOpensStart()
	{
		Assert.Matches(@"\nLevel List opens.*\ncross-promotion: pop-up shown\nStart opens.*\nLevel List opens.*\nStart opens.*\n$", Play("play", "back", "play", "back"));
	}

	[Fact]
	public void LevelsUpToTheFifthSpawnWithin200AndLaterOnesWithin500()
	{
		float[] Distances(string level) => Regex.Matches(Play("play", level), @"(\S+) from the player").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
		var early = Distances("Level 5");
		Assert.True(early.Length == 6 && early.All(d => d < 200));
		var later = Distances("Level 6");
		Assert.True(later.Length == 10 && later.All(d => d < 500) && later.Any(d => d > 200));
	}

	[Fact]
	public void MissionCompletesOnlyOnceTheLastEnemyIsRemoved()
	{
		Assert.EndsWith("False, all enemies killed: False\nmission complete: True, all enemies killed: True\n", Play("play", "Level 1", "kill", "kill"));
	}
}
