/*
 * Plays each game scene through Session with waits, drags, taps and keys, and checks the printed
 * play, stop and scene lines and the values from show. Session.Play starts a fresh scene for a
 * single exit or key check. Because iGUICode_Faselah1.WhatNext is static, tests that pass through
 * the interlude first set it to null so a value left by another test does not carry over. Waits
 * are counted in frames of 1/30 s, and each drag itself adds three frames.
 */
using System.Linq;
using Xunit;

// Game 2, the train: drag the pieces onto their slots in order.
public class Game2
{
	[Fact]
	public void PiecesGoOnTheirSlotsInOrderThenTheNextLevelLoads()
	{
		var train = new Session("Game2_1_1");
		train.Run("wait 3.1");
		float home = train.Shown("ayaha1", "x");
		// Out of order, or onto a slot that isn't the piece's own: nothing plays, the slot shows
		// opacity 0.2, and the piece goes back to its starting x.
		Assert.DoesNotContain("play", train.Run("drag ayaha2 ayahb2", "drag ayaha1 image1"));
		// Shown parses the printed "0.2" as a float, so it compares exactly with 0.2f.
		Assert.Equal(0.2f, train.Shown("ayahb2", "opacity"));
		Assert.Equal(home, train.Shown("ayaha1", "x"));
		// The right drop plays the piece's clip and disables the piece.
		Assert.Contains("play Sound1 SondLst[1]", train.Run("drag ayaha1 ayahb1"));
		Assert.Contains("enabled=False", train.Run("show ayaha1"));
		Assert.Equal(1, train.Shown("ayahb1", "opacity"));
		Assert.Contains("play Sound1 SondLst[2]", train.Run("drag ayaha2 ayahb2"));
		// The next level comes between 87 and 93 frames after the last drop.
		Assert.DoesNotContain("scene", train.Run("wait 2.9"));
		Assert.Contains("scene Game2_1_2", train.Run("wait 0.2"));
	}

	[Fact]
	public void SixPieceTrainGoesThroughTheInterludeToTheGamesMenu()
	{
		// Reset because the field is static.
		iGUICode_Faselah1.WhatNext = null;
		var train = new Session("Game2_1");
		train.Run("wait 3.1");
		for (int k = 1; k <= 6; k++)
			Assert.Contains("play Sound1 SondLst[" + k + "]", train.Run("drag ayaha" + k + " ayahb" + k));
		Assert.Contains("scene Faselah1", train.Run("wait 2.1"));
		Assert.Contains("scene 001_Games", train.Run("wait 2.1"));
		// image13 is the exit in every level.
		foreach (var level in new[] { "Game2_1", "Game2_1_2", "Game2_1_3", "Game2_1_4" })
			Assert.Contains("scene 001_Games", Session.Play(level, "click image13"));
	}
}

// Game 3: tap the group that is right.
public class Game3
{
	[Fact]
	public void WrongTapSoundsRightTapSlidesTheGroupsOutAndLoadsTheNextLevel()
	{
		var game = new Session("Game3_1_1");
		game.Run("wait 5");
		// The whole show text of all three groups, compared after a wrong tap.
		string before = game.Run("show aya1", "show aya2", "show aya3");
		// A wrong tap plays only Sound2 and changes none of the groups.
		string wrong = game.Run("click aya1");
		Assert.Contains("play Sound2", wrong);
		Assert.DoesNotContain("Sound1", wrong);
		Assert.Equal(before, game.Run("show aya1", "show aya2", "show aya3"));
		Assert.Contains("play Sound1", game.Run("click aya2"));
		// Once the right group is tapped, further taps play nothing.
		Assert.DoesNotContain("play", game.Run("click aya2", "wait 0.5", "click aya1"));
		Assert.Contains("scene Game3_1_2", game.Run("wait 1.6"));
	}

	[Fact]
	public void LastLevelGoesThroughTheInterludeAndExitsGoToTheGamesMenu()
	{
		iGUICode_Faselah1.WhatNext = null;
		var game = new Session("Game3_1_7");
		game.Run("wait 5", "click aya1");
		Assert.Contains("scene Faselah1", game.Run("wait 2.1"));
		Assert.Contains("scene 001_Games", game.Run("wait 2.1"));
		// aya1 to aya3 become objects 13-Image to 15-Image in Game3 scenes, but the tests reach
		// them by field name; image6 is not mapped.
		Assert.Contains("scene 001_Games", Session.Play("Game3_1_1", "click image6"));
		Assert.Contains("scene 001_Games", Session.Play("Game3_1_1", "key Escape"));
	}

	[Fact]
	public void RightGroupLeavesLeftAndTheWrongOnesFadeOutRight()
	{
		var game = new Session("Game3_2_3");
		game.Run("wait 5");
		var before = new[] { "aya1", "aya2", "aya3" }.Select(a => game.Shown(a, "x")).ToArray();
		// After 45 frames, the right group has moved left.
		game.Run("click aya2", "wait 1.5");
		Assert.True(game.Shown("aya2", "x") < before[1]);
		Assert.True(game.Shown("aya1", "x") > before[0]);
		Assert.True(game.Shown("aya3", "x") > before[2]);
		// The wrong groups fade to exactly 0, since fades end on their target.
		Assert.Equal(0, game.Shown("aya1", "opacity"));
		Assert.Equal(0, game.Shown("aya3", "opacity"));
	}
}

// Game 4: six pieces onto their slots in order.
public class Game4
{
	[Fact]
	public void SixPiecesInOrderThenTheInterludeAndTheGamesMenu()
	{
		iGUICode_Faselah1.WhatNext = null;
		var game = new Session("Game4_1");
		// Out of order, the piece neither sounds nor gets disabled.
		Assert.DoesNotContain("play", game.Run("drag ayaha2 ayahb2"));
		Assert.Contains("enabled=True", game.Run("show ayaha2"));
		for (int k = 1; k <= 6; k++)
			Assert.Contains("play Sound1 SondLst[" + k + "]", game.Run("drag ayaha" + k + " ayahb" + k));
		Assert.Contains("enabled=False", game.Run("show ayaha1"));
		Assert.Contains("scene Faselah1", game.Run("wait 2.1"));
		Assert.Contains("scene 001_Games", game.Run("wait 2.1"));
		Assert.Contains("scene 001_Games", Session.Play("Game4_1", "click image7"));
		Assert.Contains("scene 001_Games", Session.Play("Game4_1", "key Escape"));
	}
}

// The group recitation: two voices alternate item by item.
public class Jama3i
{
	[Fact]
	public void VoicesAlternateATapReplaysAnItemAndTheEndGoesOn()
	{
		iGUICode_Faselah1.WhatNext = null;
		var recital = new Session("Jama3i_1");
		// The first item plays within three frames of loading, with the slide show disabled until
		// the next voice.
		Assert.Contains("play Sound2 AllKidsSondLst[0]", recital.Run("wait 0.1"));
		Assert.Contains("enabled=False", recital.Run("show slideShow1"));
		Assert.Contains("play Sound1 AhmadSondLst[1]", recital.Run("wait 2"));
		Assert.Contains("enabled=True", recital.Run("show slideShow1"));
		// In Jama3i scenes, image15 to image21 are objects 21-Image to 27-Image, and the border
		// sits on the current item.
		Assert.Equal(recital.Shown("21-Image", "x"), recital.Shown("Border", "x"));
		Assert.Contains("play Sound2 AllKidsSondLst[1]", recital.Run("wait 2"));
		// A tap stops both voices and replays that item.
		string tapped = recital.Run("click 23-Image");
		Assert.Contains("stop Sound1", tapped);
		Assert.Contains("stop Sound2", tapped);
		Assert.Contains("play Sound1 AhmadSondLst[3]", tapped);
		Assert.Equal(recital.Shown("23-Image", "y"), recital.Shown("Border", "y"));
		Assert.Equal(recital.Shown("23-Image", "x"), recital.Shown("Border", "x"));
		Assert.Contains("play Sound2 AllKidsSondLst[3]", recital.Run("wait 2"));
		// One long wait runs to the last item and into the interlude.
		string end = recital.Run("wait 18");
		Assert.Contains("play Sound2 AllKidsSondLst[7]", end);
		Assert.Contains("scene Faselah1", end);
		Assert.Contains("scene 001_Games", recital.Run("wait 2.1"));
	}

	[Fact]
	public void EyesMoveEveryFrameAndExitsGoToTheGamesMenu()
	{
		var recital = new Session("Jama3i_1");
		string eyes = recital.Run("show image3");
		// 0.03 s rounds to one frame, and even that frame moves the eyes.
		Assert.NotEqual(eyes, recital.Run("wait 0.03", "show image3"));
		Assert.Contains("scene 001_Games", Session.Play("Jama3i_1", "click image22"));
		Assert.Contains("scene 001_Games", Session.Play("Jama3i_1", "key Escape"));
	}
}
