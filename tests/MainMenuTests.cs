/*
 * Adds the main menu's buttons and pictures, presses them with Tap or raw Host.Touch phases, and
 * checks the scene loaded, the pressed texture and the insets for the screen size. A button acts
 * only on a touch that ends inside it, and shows its pressed texture while held. The pictures are
 * placed in the first frame.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The main menu's buttons lead on, and its pictures fit the screen.</summary>
public class MainMenuTests : SceneTest
{
	[Fact]
	public void PlayLeadsToTheStore()
	{
		Add<MenuBackground>("Background");
		Add<SideBarMenu>("SideBar", typeof(GUITexture));
		MainMenuPLAY play = Add<MainMenuPLAY>("PLAY");
		Add<MainMenuShop>("Shop");
		Add<MainMenuHowToplay>("HowToPlay");
		Host.Frame();
		Tap(play.guiTexture);
		Assert.Equal("StoreNew", Host.Scene);
		// The background and side bar, started together with the buttons, must log no errors.
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ATouchThatSlidesOffTheButtonDoesNothing()
	{
		MainMenuPLAY play = Add<MainMenuPLAY>("PLAY");
		Host.Frame();
		Rect r = play.guiTexture.pixelInset;
		Host.Touch(r.x + 5, r.y + 5, TouchPhase.Began);
		Host.Frame();
		Host.Touch(r.x + 5, r.y + 5, TouchPhase.Stationary);
		Host.Frame();
		Assert.Equal("pressedTexture", play.guiTexture.texture.name);
		// The touch ends 50 px past the right edge, so the release falls outside the button and
		// nothing loads.
		Host.Touch(r.x + r.width + 50, r.y + 5, TouchPhase.Ended);
		Host.Frame();
		Assert.Null(Host.Scene);
	}

	[Theory]
	[InlineData(typeof(MainMenuShop), "StoreNew")]
	[InlineData(typeof(MainMenuBikes), "StoreNew")]
	[InlineData(typeof(MainMenuHowToplay), "HowToPlayMainA")]
	public void EachMenuButtonLeadsToItsScene(Type button, string scene)
	{
		GameObject go = Host.Add("Button", button);
		Host.Frame();
		Tap(go.transform.guiTexture);
		Assert.Equal(scene, Host.Scene);
	}

	[Fact]
	public void TheOtherGreatGamesButtonHoldsOffEveryPressForASecond()
	{
		GUITexture games = Add<MainMenuOtherGreatGames>("Games").guiTexture;
		Host.Frame();
		Rect r = games.pixelInset;
		// Each tap starts a one-second hold-off: a touch 0.5 s later still shows the normal
		// texture, and 0.5 + 0.6 = 1.1 s passes it before the next press.
		for (int press = 0; press < 2; press++)
		{
			Tap(games);
			Host.Wait(0.5f);
			Host.Touch(r.x + 1, r.y + 1, TouchPhase.Stationary);
			Host.Frame();
			Assert.Equal("normalTexture", games.texture.name);
			Host.Wait(0.6f);
		}
		// Once the last hold-off has ended, a held touch shows the pressed texture again.
		Host.Touch(r.x + 1, r.y + 1, TouchPhase.Stationary);
		Host.Frame();
		Assert.Equal("pressedTexture", games.texture.name);
	}

	[Fact]
	public void ThePicturesArePlacedForTheScreenSize()
	{
		Host.SetScreen(480, 320);
		GUITexture background = Add<MenuBackground>("Background").guiTexture;
		GUITexture bg = Add<BG>("BG", typeof(GUITexture)).guiTexture;
		GUITexture side = Add<SideBarMenu>("SideBar", typeof(GUITexture)).guiTexture;
		GUITexture hide = Add<JSHideTexture>("Hide", typeof(GUITexture)).guiTexture;
		GUITexture hide2 = Add<JSHideTexture2>("Hide2", typeof(GUITexture)).guiTexture;
		GUITexture games = Add<MainMenuOtherGreatGames>("Games").guiTexture;
		// Time scale is set to zero first to show that the menu sets it back to 1 and raises
		// quality to 4.
		Time.timeScale = 0;
		Host.Frame();
		Assert.Equal(new Rect(0, 0, 480, 320).ToString(), background.pixelInset.ToString());
		Assert.Equal(new Rect(0, 0, 480, 320).ToString(), bg.pixelInset.ToString());
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(4, QualitySettings.level);
		// At 480 x 320 the background fills the screen, while the side pictures and the games
		// button get fixed insets.
		Assert.Equal(new Rect(0, 0, 121, 320).ToString(), side.pixelInset.ToString());
		Assert.Equal(new Rect(-10, 283, 127, 29).ToString(), hide.pixelInset.ToString());
		Assert.Equal(new Rect(11, 143, 127, 29).ToString(), hide2.pixelInset.ToString());
		Assert.Equal(new Rect(17, 85, 88, 27).ToString(), games.pixelInset.ToString());
	}
}
