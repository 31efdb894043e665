/*
 * The tests drive the track store. Store() adds the managers, then track tiles, arrows and choose
 * buttons are added, and Host.Wait advances time so that sliding pages, fades and delayed purchase
 * replies finish. Each test then checks tile positions, textures, prefs and the scene loaded.
 * StoreKitGUIManagerEldaza.approvePurchases decides whether a purchase succeeds; when it is left
 * false, the failure box is drawn. Boxes that OnGUI draws are found by caption with Drawn and
 * pressed with Press.
 */
using UnityEngine;
using Xunit;

/// <summary>The track carousel, unlocking and choosing, buying tracks and packs, starting a race.</summary>
public class TrackStoreTests : SceneTest
{
	/// <summary>
	/// These are the pixelInset.x values expected for a tile resting in each slot, compared to one
	/// decimal place.
	/// </summary>
	const float LeftSlot = 140f, RightSlot = 679.2f;

	[Fact]
	public void TheArrowPagesTheTracks()
	{
		Store();
		FrontArrowTrack front = Add<FrontArrowTrack>("Front");
		Track01 one = Add<Track01>("Track01", typeof(GUITexture));
		Track04 four = Add<Track04>("Track04", typeof(GUITexture));
		UseThisOneTrack4 useFour = Add<UseThisOneTrack4>("Use4");
		// A short wait lets the added scripts start before the arrow is tapped.
		Host.Wait(0.2f);
		Tap(front.guiTexture);
		// Three seconds is long enough for the slide to land. One page forward hides track 1, puts
		// track 4 in the right slot and puts its button 20.6 px to the right of the tile.
		Host.Wait(3f);
		Assert.False(one.guiTexture.enabled);
		Assert.True(four.guiTexture.enabled);
		Assert.Equal(RightSlot, four.guiTexture.pixelInset.x, 1);
		Assert.Equal(RightSlot + 20.6f, useFour.guiTexture.pixelInset.x, 1);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheStoreOpensOnTheSelectedTrack()
	{
		// With track 10 remembered, the store opens on its page with no arrow tapped.
		PlayerPrefs.SetInt("TrackSelected", 10);
		Store();
		Track01 one = Add<Track01>("Track01", typeof(GUITexture));
		Track10 ten = Add<Track10>("Track10", typeof(GUITexture));
		Host.Wait(3f);
		Assert.False(one.guiTexture.enabled);
		Assert.Equal(RightSlot, ten.guiTexture.pixelInset.x, 1);
	}

	[Fact]
	public void TheArrowsStepOnceAndWaitForTheSlideToLand()
	{
		Store();
		FrontArrowTrack front = Add<FrontArrowTrack>("Front");
		BackArrowTrack back = Add<BackArrowTrack>("Back");
		Add<Track03>("Track03", typeof(GUITexture));
		Track04 four = Add<Track04>("Track04", typeof(GUITexture));
		Host.Wait(0.2f);
		Tap(front.guiTexture);
		// The second tap comes before the slide lands, so the two taps count as one step. The next
		// tap moves track 4 from the right slot to 409.6, and back returns it.
		Tap(front.guiTexture);
		Host.Wait(3f);
		Assert.Equal(RightSlot, four.guiTexture.pixelInset.x, 1);
		Tap(front.guiTexture);
		Host.Wait(3f);
		Assert.Equal(409.6f, four.guiTexture.pixelInset.x, 1);
		Tap(back.guiTexture);
		Host.Wait(3f);
		Assert.Equal(RightSlot, four.guiTexture.pixelInset.x, 1);
	}

	[Fact]
	public void AnArrowTappedWhileTheRememberedPageFadesInLeavesNoTileHalfShown()
	{
		// The remembered page is still fading in when the arrow is tapped. Track 4 must end fully
		// hidden, not left enabled.
		PlayerPrefs.SetInt("TrackSelected", 6);
		Store();
		FrontArrowTrack front = Add<FrontArrowTrack>("Front");
		Track04 four = Add<Track04>("Track04", typeof(GUITexture));
		Host.Wait(0.2f);
		Tap(front.guiTexture);
		Host.Wait(3f);
		Assert.False(four.guiTexture.enabled);
	}

	[Fact]
	public void ALockedTrackAsksForThePreviousLevel()
	{
		Store();
		UseThisOneTrack3 three = Add<UseThisOneTrack3>("Use3");
		Host.Wait(0.2f);
		// With no Track2 key, track 3 is locked. Tapping it draws the box, Close removes every
		// box, and TrackSelected still reads 1, so nothing was chosen.
		Assert.Equal("textureLocked", three.guiTexture.texture.name);
		Tap(three.guiTexture);
		Host.Frame();
		Drawn("Box: To access this level\nyou need to complete or Buy the previous level");
		Press("Close");
		Host.Frame();
		Assert.Empty(Host.Drawn.FindAll(d => d.Key.StartsWith("Box")));
		Assert.Equal(1, PlayerPrefs.GetInt("TrackSelected"));
	}

	[Fact]
	public void AnOpenTrackEarnedByPlayIsChosen()
	{
		PlayerPrefs.SetInt("TrackSelected", 1);
		// Owning track 2 with LevelCompleted2 at 8 is expected to open track 3 on start, writing
		// Track3 as 1 without a purchase.
		PlayerPrefs.SetInt("Track2", 1);
		PlayerPrefs.SetInt("LevelCompleted2", 8);
		Store();
		UseThisOneTrack3 three = Add<UseThisOneTrack3>("Use3");
		Host.Wait(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("Track3"));
		Tap(three.guiTexture);
		Assert.Equal(3, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("textureSelectedUp", three.guiTexture.texture.name);
	}

	[Fact]
	public void AButtonPagedAwayTakesTheChoiceMadeMeanwhile()
	{
		for (int i = 2; i <= 6; i++) PlayerPrefs.SetInt("Track" + i, 1);
		Store();
		UseThisOneTrack3 three = Add<UseThisOneTrack3>("Use3");
		UseThisOneTrack6 six = Add<UseThisOneTrack6>("Use6");
		Host.Wait(0.2f);
		Tap(three.guiTexture);
		// Track 3 is chosen, the carousel goes three pages ahead, 6 is chosen, and it comes three
		// pages back. The choice of 6 must hold, and track 3's button must show bought, not
		// selected.
		for (int page = 0; page < 3; page++) { Post("GoAheadTrack"); Host.Wait(3f); }
		Tap(six.guiTexture);
		for (int page = 0; page < 3; page++) { Post("GoBackTrack"); Host.Wait(3f); }
		Assert.Equal(6, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("textureBoughtUp", three.guiTexture.texture.name);
	}

	[Fact]
	public void TrackFifteenOpensOnceTrackFourteenIsHad()
	{
		UseThisOneTrack15 fifteen = Add<UseThisOneTrack15>("Use15");
		Host.Frame();
		// The number posted with LockedA decides: 13 keeps track 15 locked, and 14 opens it.
		Post("LockedA", 13);
		Assert.Equal("LockedTrack15", fifteen.guiTexture.texture.name);
		Post("LockedA", 14);
		Assert.Equal("Track15off", fifteen.guiTexture.texture.name);
	}

	[Fact]
	public void AnUnpaidTrackPurchaseShowsTheStoreBoxAndLeavesTheTrackLocked()
	{
		PlayerPrefs.SetInt("Track3", 1);
		PlayerPrefs.SetInt("TrackSelected", 4);
		Store();
		UseThisOneTrack4 four = Add<UseThisOneTrack4>("Use4");
		// Purchases are not approved, so within 2 s the tap draws the connection failure box and
		// writes no Track4 key.
		Host.Wait(3f);
		Tap(four.guiTexture);
		Host.Wait(2f);
		Drawn("Box: \nUnable to connect to the iTunes Store");
		Assert.False(PlayerPrefs.HasKey("Track4"));
	}

	[Fact]
	public void APaidTrackIsStoredChosenAndTheStoreReloads()
	{
		// With approval, after 2.5 s Track4 is 1, track 4 stays chosen and the store reloads as
		// StoreNew2.
		StoreKitGUIManagerEldaza.approvePurchases = true;
		PlayerPrefs.SetInt("Track3", 1);
		PlayerPrefs.SetInt("TrackSelected", 4);
		PlayerPrefs.SetInt("BikeChosen", 1);
		Store();
		UseThisOneTrack4 four = Add<UseThisOneTrack4>("Use4");
		Host.Wait(3f);
		Tap(four.guiTexture);
		Host.Wait(2.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("Track4"));
		Assert.Equal(4, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("StoreNew2", Host.Scene);
	}

	[Fact]
	public void APaidPackOpensItsFiveTracksAndChoosesTheOneTapped()
	{
		StoreKitGUIManagerEldaza.approvePurchases = true;
		// Buying track 12 writes Track11 to Track15 as 1 and keeps 12 chosen.
		PlayerPrefs.SetInt("Track11", 1);
		PlayerPrefs.SetInt("TrackSelected", 12);
		Store();
		UseThisOneTrack12 twelve = Add<UseThisOneTrack12>("Use12");
		Host.Wait(3f);
		Tap(twelve.guiTexture);
		Host.Wait(2.5f);
		for (int n = 11; n <= 15; n++)
		{
			Assert.Equal(1, PlayerPrefs.GetInt("Track" + n));
		}
		Assert.Equal(12, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("StoreNew2", Host.Scene);
	}

	[Fact]
	public void TheFullPackOpensEveryTrack()
	{
		StoreKitGUIManagerEldaza.approvePurchases = true;
		PlayerPrefs.SetInt("TrackSelected", 15);
		Store();
		// The full pack writes Track2 to Track30 and Track91, and it reloads StoreNew rather than
		// StoreNew2.
		UseThisOneTrack31 all = Add<UseThisOneTrack31>("Use31");
		Host.Wait(3f);
		Tap(all.guiTexture);
		Host.Wait(2.5f);
		for (int n = 2; n <= 30; n++)
		{
			Assert.Equal(1, PlayerPrefs.GetInt("Track" + n));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("Track91"));
		Assert.Equal("StoreNew", Host.Scene);
	}

	[Fact]
	public void TheFacebookOfferShowsOnlineAndItsLikeOpensTracksElevenToFifteen()
	{
		// With counter at 2 and Track4 owned, the offer box is absent while offline. It is drawn
		// after the store reloads with Host online. Pressing its button writes Track11 to Track15,
		// chooses 11, opens one URL and reloads after a second.
		PlayerPrefs.SetInt("counter", 2);
		PlayerPrefs.SetInt("Track4", 1);
		Store();
		Host.Frame();
		Assert.DoesNotContain(Host.Drawn, d => d.Key.StartsWith("Box: Get FREE"));
		Application.LoadLevel("StoreNew");
		Host.Frame();
		Host.SetOnline(true);
		Store();
		Host.Wait(0.1f);
		Press("Like our Facebook page");
		for (int n = 11; n <= 15; n++)
		{
			Assert.Equal(1, PlayerPrefs.GetInt("Track" + n));
		}
		Assert.Equal(11, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("http://www.facebook.com/pages/Example-Page/100000000000000", Host.OpenedUrls[0]);
		Host.Wait(1f);
		Assert.Equal("StoreNew2", Host.Scene);
	}

	[Fact]
	public void ClosingTheStoreBoxDoesNotTakeTheOfferDrawnUnderTheSameTouch()
	{
		PlayerPrefs.SetInt("counter", 2);
		PlayerPrefs.SetInt("Track4", 1);
		Store();
		GetItNow5Bike buy = Add<GetItNow5Bike>("Buy5");
		Host.Frame();
		Tap(buy.guiTexture);
		Host.Wait(2f);
		Host.SetOnline(true);
		// Close is pressed on the failure box in the frame where the offer is drawn under it. That
		// touch must close only the box, leaving the offer shown, no Track11 key and no URL
		// opened.
		Press("Close");
		Host.Frame();
		Assert.DoesNotContain(Host.Drawn, d => d.Key.StartsWith("Box: \nUnable"));
		Drawn("Box: Get FREE access to Level 11 to 15 !\nSimply Like us on Facebook");
		Assert.False(PlayerPrefs.HasKey("Track11"));
		Assert.Empty(Host.OpenedUrls);
	}

	[Fact]
	public void ARaceStartsOnceTrackBikeAndDriverAreChosen()
	{
		Store();
		UseThisOneBike1 bike = Add<UseThisOneBike1>("Use1");
		UseThisOneTrack1 track = Add<UseThisOneTrack1>("Track1");
		Host.Wait(0.5f);
		Tap(bike.guiTexture);
		// A null scene means nothing has loaded yet. A bike alone does not start the race; the
		// track tap then loads BeforeMainEmptyScene.
		Assert.Null(Host.Scene);
		Tap(track.guiTexture);
		Assert.Equal("BeforeMainEmptyScene", Host.Scene);
	}

	[Fact]
	public void ThePlayButtonOfTheStoreStartsTheRace()
	{
		PlayerPrefs.SetInt("DriverChosen", 2);
		MenuPLAYSTORE play = Add<MenuPLAYSTORE>("Play");
		Host.Frame();
		// The first frame of the play button is expected to rewrite DriverChosen from 2 to 4
		// before any tap.
		Assert.Equal(4, PlayerPrefs.GetInt("DriverChosen"));
		Tap(play.guiTexture);
		Assert.Equal("BeforeMainEmptyScene", Host.Scene);
	}
}
