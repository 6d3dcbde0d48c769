/*
 * Checks the solo menu by tapping its category buttons and the pages they open, then reading the
 * Menu_Solo component's public flags and highlight fields, the textures on the category buttons
 * and pictures, and the level that Start Game loads for each part.
 */
using UnityEngine;
using Xunit;

public class SoloMenuTests : Play
{
	private static Menu_Solo Menu { get { return Obj("Menu_Solo(Clone)").GetComponent<Menu_Solo>(); } }

	/// <summary>
	/// The field is found by name through reflection, and each name matches its button, as
	/// HeroChoosen; a missing field makes GetField return null and GetValue throw.
	/// </summary>
	private static GUITexture Highlight(string field) { return (GUITexture)typeof(Menu_Solo).GetField(field).GetValue(Menu); }

	[Theory]
	[InlineData("DifficultChoosen", "DifficultGUI", "DifficultPage(Clone)")]
	[InlineData("CampaningChoosen", "CampaningGUI", "CampaningPage(Clone)")]
	[InlineData("PartChoosen", "PartGUI", "NoMercyPage(Clone)")]
	[InlineData("HeroChoosen", "HeroGUI", "HeroPage(Clone)")]
	public void CategoryButtonOpensItsPageWithTheHighlight(string button, string label, string page)
	{
		// Another category is opened first, Hero unless Hero is tested, so the test can check that
		// opening a second one closes the first page.
		string other = button == "HeroChoosen" ? "DifficultChoosen" : "HeroChoosen";
		Start(SoloMenu + "tap " + other + "\nwait 0.1\ntap " + button + "\nwait 0.1");
		Assert.Equal(1, Count(page));
		Assert.Equal(0, Count(other == "HeroChoosen" ? "HeroPage(Clone)" : "DifficultPage(Clone)"));
		// The chosen category's label and highlight go to 0.5 and its highlight object is turned
		// off, while the other highlight stays at 0.25.
		Assert.Equal(0.5f, Alpha(label));
		Assert.Equal(0.5f, Highlight(button).color.a);
		Assert.False(Highlight(button).active);
		Assert.Equal(0.25f, Highlight(other).color.a);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Start(SoloMenu + "tap HeroChoosen\nwait 0.1\ntap BackButton\nwait 0.1");
		Assert.NotNull(Obj("Menu_Buttons(Clone)"));
		Assert.Null(Obj("Menu_Solo(Clone)"));
		Assert.Null(Obj("HeroPage(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DifficultyPageSetsOneDifficultyAndMovesTheHighlight()
	{
		Start(SoloMenu + "tap DifficultChoosen\nwait 0.1\ntap MasterButton\nwait 0.1");
		Assert.True(Menu.canMaster);
		Assert.False(Menu.canEasy || Menu.canNormal || Menu.canExpert);
		Assert.Null(Obj("DifficultPage(Clone)"));
		Assert.Equal("MasterTexture", Obj("DifficultChoosen").guiTexture.texture.name);
		// Near allows 0.001 in length, so this is the button's exact new position.
		Near(new Vector3(0.606f, 0.603f, 0.03f), Obj("DifficultChoosen").transform.position);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CampaignPageSetsOneCampaignAndThePartPageFollowsIt()
	{
		Start(SoloMenu + "tap CampaningChoosen\nwait 0.1\ntap FlyingButton\nwait 0.1");
		Assert.True(Menu.canFlying);
		// Choosing Flying clears the NoMercy flag, which is why the part page opened next is
		// FlyingPage rather than NoMercyPage.
		Assert.False(Menu.canNoMercy);
		Assert.Equal("FlyingTexture", Obj("CampaningChoosen").guiTexture.texture.name);

		Then("tap PartChoosen\nwait 0.1");
		Assert.NotNull(Obj("FlyingPage(Clone)"));
		Assert.Null(Obj("NoMercyPage(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PartPageSetsOneLevelAndShowsItsPicture()
	{
		Start(SoloMenu + "tap PartChoosen\nwait 0.1\ntap RoofButton\nwait 0.1");
		Assert.True(Menu.canRoof);
		Assert.False(Menu.canApartaments || Menu.canMetro || Menu.canUnderground || Menu.canHospital);
		Assert.Equal("RoofPicture", Obj("LevelPicture").guiTexture.texture.name);
		Assert.Equal("RoofTexture", Obj("PartChoosen").guiTexture.texture.name);
		Assert.Null(Obj("NoMercyPage(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HeroPageShowsThePictureAndRestoresItOnReopening()
	{
		Start(SoloMenu + "tap HeroChoosen\nwait 0.1\ntap LuisButton");
		// The picture is read before any wait, so it changes on the tap itself; the flags and
		// button texture are checked after 0.2 s.
		Assert.Equal("LuisPicture", Obj("HeroPicture").guiTexture.texture.name);
		Then("wait 0.2");
		Assert.True(Menu.canLuis);
		Assert.False(Menu.canBill || Menu.canZoi || Menu.canFrensis || Menu.canRandom);
		Assert.Equal("LuisTexture", Obj("HeroChoosen").guiTexture.texture.name);

		// Reopening the hero page shows the last chosen hero's picture again, and a new tap
		// replaces it.
		Then("tap HeroChoosen\nwait 0.1");
		Assert.Equal("LuisPicture", Obj("HeroPicture").guiTexture.texture.name);
		Then("tap ZoiButton");
		Assert.Equal("ZoiPicture", Obj("HeroPicture").guiTexture.texture.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StartGameSendsTheLoadingBarWithLevelPictureAndChosenHero()
	{
		StartGame("ApartamentsButton", "ZoiButton");
		// Apartaments loads C1_P1; the theory below maps Metro, Underground and Hospital to C1_P2
		// to C1_P4, and Roof loads C1_P5.
		Assert.Equal("C1_P1", Engine.Level);
		Assert.Equal("LevelPicture", Obj("Background").guiTexture.texture.name);
		// The object named after the chosen hero carries a GUIText whose text reads Player.
		Assert.Equal("Player", Obj("Zoi").GetComponent<GUIText>().text);
		Assert.True(Obj("CampGameSet(Clone)").GetComponent<CampGameSet>().canZoi);
		Assert.False(Obj("CampGameSet(Clone)").GetComponent<CampGameSet>().canBill);
		Assert.Null(Obj("Menu_Solo(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("MetroButton", "C1_P2")]
	[InlineData("UndergroundButton", "C1_P3")]
	[InlineData("HospitalButton", "C1_P4")]
	public void StartGameLoadsTheOtherPartsWithBill(string part, string level)
	{
		StartGame(part, "BillButton");
		Assert.Equal(level, Engine.Level);
		Assert.NotNull(Obj("Bill(Clone)"));
		Assert.NotNull(Obj("Loading_Bar(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RoofTakesTheChosenHeroToTheLoader()
	{
		StartGame("RoofButton", "FrensisButton");
		Assert.Equal("C1_P5", Engine.Level);
		// Two seconds on, the loader has placed Frensis, and no Bill clone appears.
		Then("wait 2");
		Assert.NotNull(Obj("Frensis(Clone)"));
		Assert.Null(Obj("Bill(Clone)"));
		Assert.Empty(Engine.Errors);
	}
}
