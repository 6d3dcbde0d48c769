/*
 * Plays a campaign level the way a user does, through the console commands that Play feeds to the
 * device: each test starts a game from the solo menu, then taps, drags, tilts, waits or sets a
 * field, and checks objects by name, component values and an empty Engine.Errors. Most tests go
 * through InCamp, which starts part C1_P2 with Bill and waits past the start of movement before
 * its own commands run.
 */
using UnityEngine;
using Xunit;

public class CampTests : Play
{
	/// <summary>C1_P2: Bill placed directly, then past the two seconds in which movement starts.</summary>
	private static void InCamp(string commands)
	{
		StartGame("MetroButton", "BillButton");
		// The caller's commands follow the wait, so InCamp("") only waits; 2.2 s leaves a margin
		// past the two seconds.
		Then("wait 2.2\n" + commands);
	}

	[Fact]
	public void CampLoaderFillsTheBarOverTenModelsThenPlacesTheChosenHero()
	{
		StartGame("ApartamentsButton", "ZoiButton");
		GUITexture bar = Obj("LoadingStat2").guiTexture;
		// Eleven samples: the first is read before any time passes, and each later one after a
		// further 0.034 s, so the last comes at 0.34 s; the expected widths only grow, from 0 to
		// 142.
		float[] widths = new float[11];
		for (int i = 0; i < widths.Length; i++)
		{
			widths[i] = bar.pixelInset.width;
			Then("wait 0.034");
		}
		Assert.Equal(new float[] { 0, 8, 20, 48, 54, 83, 105, 115, 127, 139, 142 }, widths);
		Assert.NotNull(Obj("Model10(Clone)"));
		Assert.NotNull(Obj("Loading_Bar(Clone)"));

		// A second later the hero's clone stands at its spawn, the bar's clone is gone and the
		// loader component has been removed from CampLoader.
		Then("wait 1");
		Assert.NotNull(Obj("Zoi(Clone)"));
		Near(Obj("SpawnZoi").transform.position, Obj("Player").transform.position);
		Assert.Null(Obj("Loading_Bar(Clone)"));
		Assert.Null(Obj("CampLoader").GetComponent<InstModelsInCampGame>());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LuisAppearsAtHisOwnSpawn()
	{
		StartGame("ApartamentsButton", "LuisButton");
		Then("wait 1.5");
		Assert.NotNull(Obj("Luis(Clone)"));
		Near(Obj("SpawnLuis").transform.position, Obj("Player").transform.position);
	}

	[Fact]
	public void FirstTwoSecondsInCampThrowNothing()
	{
		StartGame("MetroButton", "BillButton");
		Then("wait 1.5");
		Near(Obj("SpawnBill").transform.position, Obj("Player").transform.position);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HudTogglesTheLightFiresReloadsAndPauses()
	{
		InCamp("tap LightGui");
		Light light = Obj("Flashlight").GetComponent<Light>();
		Assert.Equal(1, light.intensity);
		Then("tap LightGui");
		Assert.Equal(0, light.intensity);

		Animation weapon = Obj("FirstWeapon").animation;
		Then("tap FireButton");
		Assert.Equal("FirstWeapon_fire", weapon.clip.name);
		Assert.True(weapon.isPlaying);
		Then("tap ReloadButton");
		Assert.Equal("FirstWeapon_reload", weapon.clip.name);

		Then("tap PersonTexture");
		Assert.NotNull(Obj("Menu_Pause(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseHidesTheGuiUntilBackToGame()
	{
		InCamp("tap PersonTexture\nwait 0.1");
		Assert.NotNull(Obj("GUI"));
		Assert.Null(Obj("MoveJoystick"));
		Assert.Null(Obj("PersonTexture"));
		Then("tap PersonTexture\nwait 0.1");
		Assert.Equal(1, Count("Menu_Pause(Clone)"));

		Then("tap BackToGame\nwait 0.1");
		Assert.Null(Obj("Menu_Pause(Clone)"));
		Assert.NotNull(Obj("MoveJoystick"));
		Assert.NotNull(Obj("PersonTexture"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseOpensOptionsAndQuitsToTheMainMenu()
	{
		InCamp("tap PersonTexture\nwait 0.1\ntap Options\nwait 0.1");
		Assert.NotNull(Obj("PauseOptionsPage(Clone)"));
		Assert.Null(Obj("Menu_Pause(Clone)"));
		Assert.Null(Obj("MoveJoystick"));

		InCamp("tap PersonTexture\nwait 0.1\ntap QuitToMainMenu\nwait 0.1");
		Assert.Equal("Menu", Engine.Level);
		Assert.NotNull(Obj("Menu_Buttons(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	/// <summary>
	/// The width is health times 0.94 (100 gives 94, 36 gives 33.84, 10 gives 9.4); the rows put
	/// green at 36 and above, yellow from 35 down to 10 and red at 9.5 and below, and -5 shows +0
	/// with width 0.
	/// </summary>
	[Theory]
	[InlineData(100, "+100", 94, "rgba(0, 1, 0, 1)", "HLTexture1")]
	[InlineData(36, "+36", 33.84, "rgba(0, 1, 0, 1)", "HLTexture1")]
	[InlineData(35, "+35", 32.9, "rgba(1, 0.92, 0.016, 1)", "HLTexture2")]
	[InlineData(10, "+10", 9.4, "rgba(1, 0.92, 0.016, 1)", "HLTexture2")]
	[InlineData(9.5, "+9.5", 8.93, "rgba(1, 0, 0, 1)", "HLTexture3")]
	[InlineData(-5, "+0", 0, "rgba(1, 0, 0, 1)", "HLTexture3")]
	public void HealthShowsTextBarAndColourByHealth(float health, string text, float width, string colour, string texture)
	{
		// Invariant culture keeps 9.5 from becoming 9,5 in the command; the 0.04 s wait lets the
		// HUD pick up the new value.
		InCamp("set PlayerHealth PlayerHealth.curPlayerHealth " + health.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\nwait 0.04");
		GUIText label = Obj("HealthText").GetComponent<GUIText>();
		Assert.Equal(text, label.text);
		Assert.Equal(colour, label.material.color.ToString());
		// Precision 3 rounds both widths to three decimals before comparing.
		Assert.Equal(width, Obj("HealthLine").guiTexture.pixelInset.width, 3);
		Assert.Equal(texture, Obj("HealthLine").guiTexture.texture.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void JoystickMovesThePlayerAndASwipeTurnsBodyAndCamera()
	{
		InCamp("");
		Vector3 start = Obj("Player").transform.position;
		Then("down MoveJoystick\nmove 60 0\nwait 0.5");
		Assert.Null(Obj("Loading_Bar(Clone)"));
		// The knob's inset x rests at -32; the 60-pixel drag moves it by only 40, and lifting the
		// touch puts it back at -32.
		Assert.Equal(-32 + 40, Obj("MoveJoystick").guiTexture.pixelInset.x);
		Assert.True(Obj("Player").transform.position.x > start.x + 0.1f);
		Assert.Equal(start.z, Obj("Player").transform.position.z, 3);
		Then("up");
		Assert.Equal(-32, Obj("MoveJoystick").guiTexture.pixelInset.x);

		// A 90-pixel horizontal swipe turns the body to face +x; a 30-pixel upward swipe then
		// tilts only the camera, so the body's forward keeps y at 0.
		Then("down RotateZone\nmove 90 0\nup");
		Near(new Vector3(1, 0, 0), Obj("Player").transform.forward);
		Then("down RotateZone\nmove 0 30\nup");
		Assert.True(Obj("PlayerCamera").transform.forward.y > 0.4f);
		Assert.Equal(0, Obj("Player").transform.forward.y, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FlashlightFollowsTheCamera()
	{
		InCamp("down RotateZone\nmove 45 -30\nup");
		Transform view = Obj("PlayerCamera").transform;
		Near(view.position, Obj("Flashlight").transform.position);
		Near(view.forward, Obj("Flashlight").transform.forward);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BallCameraEasesTowardsTheBallInXAndYOnly()
	{
		InCamp("wait 0.3");
		Transform view = Obj("BallCamera").transform;
		Transform ball = Obj("Ball").transform;
		// Before any tilt the camera sits level with the ball to within 0.01 and at z 10.
		Assert.True(view.position.y - ball.position.y < 0.01f);
		Assert.Equal(10, view.position.z);

		Then("tilt 0 -1\nwait 0.3\ntilt 0 0\nwait 2");
		// Following a steady roll, the camera settles about smoothTime behind the ball.
		float lag = Obj("Ball").GetComponent<Rigidbody>().velocity.x * 0.3f;
		Assert.True(lag > 0.1f);
		// Precision 1 rounds the expected lag and the measured gap to one decimal before
		// comparing.
		Assert.Equal(lag, ball.position.x - view.position.x, 1);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TiltRollsTheBall()
	{
		InCamp("tilt 0 -1\nwait 1");
		Transform ball = Obj("Ball").transform;
		float distance = ball.position.x;
		Assert.True(distance > 1);
		Assert.Equal(20, ball.position.z, 3);
		// Rolling along +x turns it about -z, a full turn each circumference (pi), so half the
		// angle in radians is the distance.
		Assert.Equal(System.Math.Cos(distance), ball.rotation.w, 2);
		// For a distance of 1.2, w must round to cos 1.2 ≈ 0.36 and z to -sin 1.2 ≈ -0.93.
		Assert.Equal(-System.Math.Sin(distance), ball.rotation.z, 2);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ObliqueNearPutsTheNearPlaneOnTheWater()
	{
		InCamp("");
		Camera view = Obj("PlayerCamera").GetComponent<Camera>();
		// Matrices are compared as strings because Matrix4x4 has no equality of its own.
		Assert.NotEqual(Matrix4x4.Perspective(60, 1.5f, 0.3f, 1000).ToString(), view.projectionMatrix.ToString());
		Vector3 onWater = view.transform.position + new Vector3(0.5f, 0, 5);
		onWater.y = Obj("Water").transform.position.y;
		Vector3 p = view.worldToCameraMatrix.MultiplyPoint(onWater);
		Vector4 clip = view.projectionMatrix * new Vector4(p.x, p.y, p.z, 1);
		// With the plain Perspective matrix the near plane maps to clip z over w of -1 (at z =
		// -near, z clip is -near and w is near), so -1 here puts the water point on the near
		// plane.
		Assert.Equal(-1, clip.z / clip.w, 3);
		Assert.Empty(Engine.Errors);
	}
}
