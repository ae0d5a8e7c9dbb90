/*
 * Drives the intro, main screen, games menu, About pages and interlude through Session, checking
 * the scene, play, url and quit lines. Some scene classes keep their choice in static fields
 * (SooraSel, WhatNext), which a new Session does not reset, so tests either set them or play the
 * main screen to set them. The last test plays every scene class for three seconds and fails on
 * any "error in" line.
 */
using System.Linq;
using Xunit;

// The start and the menus: intro, chapter select, games menu, About pages, interlude.
public class Menus
{
	[Fact]
	public void IntroLoadsTheMainScreenAfterFiveSecondsOrATap()
	{
		var intro = new Session("Demo");
		// 147 frames do not reach five seconds; 6 more frames (153) do.
		Assert.DoesNotContain("scene 000_Main", intro.Run("wait 4.9"));
		Assert.Contains("scene 000_Main", intro.Run("wait 0.2"));
		Assert.Contains("scene 000_Main", Session.Play("Demo", "click image1"));
	}

	[Fact]
	public void ChapterButtonPlaysItsSoundThenOpensTheGamesOfThatChapter()
	{
		var main = new Session("000_Main");
		// 53-Image is field image4 of 000_Main, since 51 + 4 − 2 = 53.
		string clicked = main.Run("click 53-Image", "show Back Sound");
		Assert.Contains("play 0 Sound SondLst[2]", clicked);
		Assert.Contains("Back Sound clip=Back Sound volume=0.1 ", clicked);
		// The games menu opens between 57 and 63 frames after the click.
		Assert.DoesNotContain("scene 001_Games", main.Run("wait 1.9"));
		Assert.Contains("scene 001_Games", main.Run("wait 0.2"));
		// The chapter button sets the static selection.
		Assert.Equal(3, iGUICode_000_Main.SooraSel);
	}

	[Fact]
	public void MainScreenOpensAboutAndQuits()
	{
		Assert.Contains("scene About", Session.Play("000_Main", "click image23"));
		foreach (var exit in new[] { "click image25", "key Escape" })
		{
			var main = new Session("000_Main");
			Assert.Contains("quit", main.Run(exit));
			// Frame ORs Application.quitting into done.
			Assert.True(main.player.done);
		}
	}

	[Fact]
	public void MainScreenAnimatesEyesAndWingsEveryFrame()
	{
		var main = new Session("000_Main");
		string[] parts = { "image14", "image17", "image19", "image21" };
		// Compares the whole show text of each part, before and after one frame.
		var before = parts.Select(p => main.Run("show " + p)).ToArray();
		main.Run("wait 0.03");
		for (int i = 0; i < parts.Length; i++)
			Assert.NotEqual(before[i], main.Run("show " + parts[i]));
	}

	[Fact]
	public void GamesMenuLoadsTheChosenChaptersGames()
	{
		// Sets the chapter through the main screen. The static selection carries into each fresh
		// games-menu session below.
		Session.Play("000_Main", "click 53-Image", "wait 2");
		var games = new (string button, string scene)[] { ("image3", "Game2_3_1"), ("image4", "Game3_3_1"), ("image5", "Game4_3"), ("image6", "Jama3i_3"), ("image7", "000_Main") };
		foreach (var (button, scene) in games)
			Assert.Contains("scene " + scene, Session.Play("001_Games", "click " + button));
		Assert.Contains("scene 000_Main", Session.Play("001_Games", "key Escape"));
	}

	[Fact]
	public void GamesMenuStaysWhereTheBalloonGameHasNoScene()
	{
		iGUICode_000_Main.SooraSel = 3;
		var menu = new Session("001_Games");
		// The missing scene prints "no scene" and leaves the menu in place, so image7 still works
		// in the same session.
		Assert.Contains("no scene Baloon-3-1", menu.Run("click image2"));
		Assert.Contains("scene 000_Main", menu.Run("click image7"));
	}

	[Fact]
	public void AboutPagesOpenThePartnerSitesAndGoBack()
	{
		Assert.Contains("scene About_Dar_1", Session.Play("About", "click image2"));
		Assert.Contains("scene About_Pelvovel_1", Session.Play("About", "click image3"));
		foreach (var page in new[] { "About_Dar_1", "About_Pelvovel_1" })
		{
			// The url line starts its own printed line.
			Assert.Contains("\nurl http://", Session.Play(page, "click image7"));
			Assert.Contains("scene About", Session.Play(page, "click image8"));
			Assert.Contains("scene About", Session.Play(page, "key Escape"));
		}
		Assert.Contains("scene 000_Main", Session.Play("About", "click image4"));
		Assert.Contains("scene 000_Main", Session.Play("About", "key Escape"));
	}

	[Fact]
	public void InterludePlaysOneClipThenGoesOn()
	{
		iGUICode_Faselah1.WhatNext = "001_Games";
		var interlude = new Session("Faselah1");
		// Run with no commands gives only the load output, so the clip is played by Awake or
		// Start.
		Assert.Matches(@"play Sound1 SondLst\[[0-3]\]", interlude.Run());
		Assert.DoesNotContain("scene 001_Games", interlude.Run("wait 1.9"));
		Assert.Contains("scene 001_Games", interlude.Run("wait 0.2"));
		Assert.Contains("scene 001_Games", Session.Play("Faselah1", "click image13"));
	}

	[Fact]
	public void EveryScenePlaysWithoutAnError()
	{
		var scenes = typeof(Player).Assembly.GetTypes().Select(t => t.Name).Where(n => n.StartsWith("iGUICode_")).ToArray();
		// Each scene runs for 90 frames; Report writes "error in" for exceptions from Awake,
		// Start, Update and coroutines.
		Assert.Equal(120, scenes.Length);
		foreach (var scene in scenes)
		{
			string printed = Session.Play(scene.Substring("iGUICode_".Length), "wait 3");
			Assert.False(printed.Contains("error in"), scene + ": " + printed);
		}
	}
}
