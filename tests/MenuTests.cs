/*
 * Checks the main menu by playing it: each test taps section, quit and solo buttons by object
 * name, waits, then counts page clones, reads button alpha, Engine.HasQuit and what was printed to
 * the console.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Theory]
	[InlineData("PlayCampButton", "PlayCampPage(Clone)", "BattleButton", "BattlePage(Clone)")]
	[InlineData("BattleButton", "BattlePage(Clone)", "PlayCampButton", "PlayCampPage(Clone)")]
	[InlineData("SurvivalButton", "SurvivalPage(Clone)", "PlayCampButton", "PlayCampPage(Clone)")]
	[InlineData("OptionsButton", "OptionsPage(Clone)", "PlayCampButton", "PlayCampPage(Clone)")]
	[InlineData("AdventureButton", "AdventurePage(Clone)", "PlayCampButton", "PlayCampPage(Clone)")]
	public void SectionButtonOpensItsPageLocksItAndDimsTheRest(string button, string page, string before, string beforePage)
	{
		Start("");
		// Every section button starts dimmed at alpha 0.2.
		foreach (string b in new[] { "PlayCampButton", "BattleButton", "SurvivalButton", "SoloGameButton", "DostijeniaButton", "OptionsButton", "AdventureButton", "QuitButton" })
			Assert.Equal(0.2f, Alpha(b));

		// Opening before first shows that a new section closes the old page and dims its button
		// back to 0.2; the second tap on button checks its page is not opened twice.
		Then("tap " + before + "\nwait 0.1\ntap " + button + "\nwait 0.1\ntap " + button + "\nwait 0.1");
		Assert.Equal(1, Count(page));
		Assert.Null(Obj(beforePage));
		Assert.Equal(0.6f, Alpha(button));
		Assert.Equal(0.2f, Alpha(before));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SoloGameMakesTheGameSettingsAndHandsOverToTheSoloMenu()
	{
		Start(SoloMenu);
		Assert.NotNull(Obj("CampGameSet(Clone)"));
		Assert.NotNull(Obj("Menu_Solo(Clone)"));
		Assert.Null(Obj("Menu_Buttons(Clone)"));

		Start("tap PlayCampButton\nwait 0.1\ntap DostijeniaButton\nwait 0.2");
		Assert.NotNull(Obj("DostijeniaPage(Clone)"));
		Assert.Null(Obj("PlayCampPage(Clone)"));
		Assert.Null(Obj("Menu_Buttons(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void QuitLocksTheMenuUntilDiscardAndAceptQuits()
	{
		// While the quit dialog is open, a Battle tap opens no page, and the PlayCamp page opened
		// before it has been closed.
		Start("tap PlayCampButton\nwait 0.1\ntap QuitButton\nwait 0.1\ntap BattleButton\nwait 0.1");
		Assert.NotNull(Obj("Menu_Quit(Clone)"));
		Assert.Null(Obj("PlayCampPage(Clone)"));
		Assert.Null(Obj("BattlePage(Clone)"));

		// Discard closes the dialog, after which Battle works again and the game has not quit.
		Then("tap Discard\nwait 0.3\ntap BattleButton\nwait 0.1");
		Assert.Null(Obj("Menu_Quit(Clone)"));
		Assert.NotNull(Obj("BattlePage(Clone)"));
		Assert.False(Engine.HasQuit);

		Then("tap QuitButton\nwait 0.1\ntap Acept\nwait 0.5");
		Assert.True(Engine.HasQuit);
		// printed holds everything written to the console since Start redirected it.
		Assert.Contains("quit", printed.ToString());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void QuitDialogLocksSoloGameToo()
	{
		// Solo Game is blocked by the quit dialog just as the section buttons are.
		Start("tap QuitButton\nwait 0.1\ntap SoloGameButton\nwait 0.2");
		Assert.Null(Obj("Menu_Solo(Clone)"));
		Assert.NotNull(Obj("Menu_Quit(Clone)"));

		Then("tap Discard\nwait 0.3\n" + SoloMenu);
		Assert.NotNull(Obj("Menu_Solo(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MenuPlaysItsMovie()
	{
		Start("");
		// The text must match exactly, settings included.
		Assert.Contains("movie Background.mov (controls Hidden, scaling AspectFill)", printed.ToString());
	}
}
