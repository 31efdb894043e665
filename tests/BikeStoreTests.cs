/*
 * Drives the bike store scripts through the scene host. Each test adds the objects it needs, runs
 * a frame so their scripts start, then taps, posts messages or waits game time. It then checks the
 * labels, textures and PlayerPrefs the scripts leave behind. Tests whose purchase should go
 * through set StoreKitGUIManagerEldaza.approvePurchases first. Several tests end by checking that
 * Host.Errors is empty.
 */
using UnityEngine;
using Xunit;

/// <summary>The bike carousel, buying bikes 5 and 6, the driver and the colours.</summary>
public class BikeStoreTests : SceneTest
{
	[Fact]
	public void TheArrowPagesTheBikesAndATapChoosesOne()
	{
		Store();
		FrontArrowBike front = Add<FrontArrowBike>("Front");
		Bike01 one = Add<Bike01>("Bike01", typeof(GUITexture));
		Bike05 five = Add<Bike05>("Bike05", typeof(GUITexture));
		Bike02 two = Add<Bike02>("Bike02", typeof(GUITexture));
		UseThisOneBike2 useTwo = Add<UseThisOneBike2>("Use2");
		TextCrashProof1 speed = Add<TextCrashProof1>("Speed", typeof(GUIText));
		BTextCrashProof1 unbreakable = Add<BTextCrashProof1>("Unbreakable", typeof(GUIText));
		// Scripts added with AddComponent start only in the next frame, so a frame runs before the
		// first tap.
		Host.Frame();
		Tap(front.guiTexture);
		Assert.Equal("50%  more  Speed", speed.guiText.text);
		Assert.Equal("Bike  doesn't  break", unbreakable.guiText.text);
		// The three-second wait lets the slide to the next page land before the bikes' visibility
		// is checked.
		Host.Wait(3f);
		Assert.False(one.guiTexture.enabled);
		// With precision 1 the values are compared after rounding to one decimal place, so small
		// float drift in the slide's end position still passes.
		Assert.Equal(140f, five.guiTexture.pixelInset.x, 1);
		Assert.True(two.guiTexture.enabled);
		Assert.True(useTwo.guiTexture.enabled);
		Tap(useTwo.guiTexture);
		Assert.Equal(2, PlayerPrefs.GetInt("BikeChosen"));
		Assert.Equal("TextureChosenEnabled", useTwo.guiTexture.texture.name);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheArrowsWaitForTheSlideToLandAndStopAtTheFirstPage()
	{
		Store();
		FrontArrowBike front = Add<FrontArrowBike>("Front");
		BackArrowBike back = Add<BackArrowBike>("Back");
		Add<Bike05>("Bike05", typeof(GUITexture));
		TextCrashProof1 speed = Add<TextCrashProof1>("Speed", typeof(GUIText));
		Host.Frame();
		Tap(back.guiTexture);
		// A back tap on the first page leaves the speed label unset.
		Assert.Null(speed.guiText.text);
		Tap(front.guiTexture);
		// This second front tap comes while the first slide is still moving, so the label still
		// shows the second page's text.
		Tap(front.guiTexture);
		Assert.Equal("50%  more  Speed", speed.guiText.text);
		Host.Wait(2f);
		// After the wait the slide has landed, so this tap moves on to the third page's text.
		Tap(front.guiTexture);
		Assert.Equal("2x  more  Speed", speed.guiText.text);
		Host.Wait(2f);
		Tap(back.guiTexture);
		Assert.Equal("50%  more  Speed", speed.guiText.text);
	}

	[Fact]
	public void OnlyTheLabelsForTheScreenWidthStay()
	{
		Host.SetScreen(1280, 720);
		TextCrashProof1 medium = Add<TextCrashProof1>("Medium", typeof(GUIText));
		TextCrashProofBig1 big = Add<TextCrashProofBig1>("Big", typeof(GUIText));
		BTextCrashProof1 mediumB = Add<BTextCrashProof1>("MediumB", typeof(GUIText));
		BTextCrashProofBig1 bigB = Add<BTextCrashProofBig1>("BigB", typeof(GUIText));
		Host.Frame();
		// At 1280 wide the medium labels are destroyed. They compare equal to null through
		// UnityEngine.Object's == even though the C# references remain.
		Assert.True(medium == null && mediumB == null);
		Assert.True(big != null && bigB != null);
		Post("Count", 3);
		Assert.Equal("2x  more  Speed", big.guiText.text);
		Assert.Equal("Bike  doesn't  break", bigB.guiText.text);
	}

	[Fact]
	public void TheEnginePowerPictureFollowsTheBikeAnnounced()
	{
		BikeEnginepower power = Add<BikeEnginepower>("Power", typeof(GUITexture));
		Host.Frame();
		Post("BikeSelected", 3);
		Assert.Equal("three", power.guiTexture.texture.name);
		Post("BikeSelected", 5);
		// Bike 5 leaves the picture that was set for bike 3.
		Assert.Equal("three", power.guiTexture.texture.name);
	}

	[Fact]
	public void AnUnpaidBikePurchaseShowsTheStoreBoxAndLeavesTheBikeLocked()
	{
		Store();
		GetItNow5Bike buy = Add<GetItNow5Bike>("Buy5");
		Host.Frame();
		Tap(buy.guiTexture);
		Host.Wait(2f);
		Drawn("Box: \nUnable to connect to the iTunes Store");
		Press("Close");
		Host.Frame();
		Assert.DoesNotContain(Host.Drawn, d => d.Key.StartsWith("Box"));
		// Closing the box leaves bike 5 unbought and the chosen bike at 1.
		Assert.False(PlayerPrefs.HasKey("Bike5"));
		Assert.Equal(1, PlayerPrefs.GetInt("BikeChosen"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void APaidBikePurchaseComesBackThroughTheStoreAndChoosesTheBike()
	{
		StoreKitGUIManagerEldaza.approvePurchases = true;
		Store();
		GetItNow6Bike buy = Add<GetItNow6Bike>("Buy6");
		Bike06 picture = Add<Bike06>("Bike06", typeof(GUITexture));
		Host.Frame();
		Tap(buy.guiTexture);
		Host.Wait(2.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike6"));
		Assert.Equal(6, PlayerPrefs.GetInt("BikeChosen"));
		// GetString also gives an empty string for a missing key, so this passes whether
		// VManagement is absent or set to empty.
		Assert.Equal("", PlayerPrefs.GetString("VManagement"));
		Assert.Equal("blue", picture.guiTexture.texture.name);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void OnTheThirdPageOnlyTheBike6ButtonTakesTheTap()
	{
		StoreKitGUIManagerEldaza.approvePurchases = true;
		Store();
		FrontArrowBike front = Add<FrontArrowBike>("Front");
		Add<Bike05>("Bike05", typeof(GUITexture));
		Add<Bike06>("Bike06", typeof(GUITexture));
		GetItNow6Bike six = Add<GetItNow6Bike>("Buy6");
		Add<GetItNow5Bike>("Buy5");
		Host.Frame();
		Tap(front.guiTexture);
		Host.Wait(3f);
		Tap(front.guiTexture);
		Host.Wait(3f);
		// Both buy buttons exist, but only the bike 6 one takes this tap, so Bike5 is never set.
		Tap(six.guiTexture);
		Host.Wait(2.5f);
		Assert.Equal(6, PlayerPrefs.GetInt("BikeChosen"));
		Assert.False(PlayerPrefs.HasKey("Bike5"));
	}

	[Fact]
	public void TheDriverIsChosenAfterItsDelayAndTheBikeAndRiderTakeTheirColours()
	{
		// The pref is set before the scripts start, so the bike colour reads bike 3.
		PlayerPrefs.SetInt("BikeChosen", 3);
		ManageDriver driver = Add<ManageDriver>("Driver");
		ChangeBikeColor bike = Add<ChangeBikeColor>("Bike", typeof(MeshRenderer));
		Renderer wheel = Host.Add("Wheel", typeof(MeshRenderer)).renderer;
		// Parenting the wheel under the bike checks that the bike colour also reaches renderers in
		// its children.
		wheel.transform.parent = bike.transform;
		ChangeDriverColor body = Add<ChangeDriverColor>("Body", typeof(MeshRenderer));
		ChangeDriverColorHelmet helmet = Add<ChangeDriverColorHelmet>("Helmet", typeof(MeshRenderer));
		DriverNeck neck = Add<DriverNeck>("Neck", typeof(MeshRenderer));
		Host.Frame();
		Assert.Equal("bike3", bike.renderer.material.mainTexture.name);
		Assert.Equal("bike3", wheel.material.mainTexture.name);
		// The driver is not chosen in the first frame. Half a second later it is set to 4.
		Assert.False(PlayerPrefs.HasKey("DriverChosen"));
		Host.Wait(0.5f);
		Assert.Equal(4, PlayerPrefs.GetInt("DriverChosen"));
		Assert.Equal("driver0", body.renderer.material.mainTexture.name);
		Assert.Equal("driver0", helmet.renderer.material.mainTexture.name);
		Assert.Equal("driver0", neck.renderer.material.mainTexture.name);
		// Clearing the neck texture before posting ChangeDriverCol checks that the neck script
		// puts the driver texture back on that message.
		neck.renderer.material.mainTexture = null;
		Post("ChangeDriverCol");
		Assert.Equal("driver0", neck.renderer.material.mainTexture.name);
	}
}
