/*
 * Steps through the two how-to-play pages with their arrows and checks the close button, reading
 * the loaded scene after each tap.
 */
using UnityEngine;
using Xunit;

/// <summary>The how-to-play pages, their arrows and the close button.</summary>
public class HowToPlayTests : SceneTest
{
	[Fact]
	public void TheArrowsLeadThroughBothPagesBackToTheMenu()
	{
		GUIPageOne page = Add<GUIPageOne>("Page", typeof(GUITexture));
		RightArrow arrow = Add<RightArrow>("Arrow");
		Host.Frame();
		// Page one shows its picture at a fixed 1024 x 768 inset, whatever the screen size.
		Assert.Equal("pageTexture", page.guiTexture.texture.name);
		Assert.Equal(new Rect(0, 0, 1024, 768).ToString(), page.guiTexture.pixelInset.ToString());
		Tap(arrow.guiTexture);
		Assert.Equal("HowToPlayMainB", Host.Scene);
		Add<GUIPageTwo>("Page", typeof(GUITexture));
		RightArrow1 back = Add<RightArrow1>("Arrow");
		Host.Frame();
		Tap(back.guiTexture);
		Assert.Equal("LevelMenu", Host.Scene);
	}

	[Fact]
	public void CloseLeavesAsSoonAsItIsTouched()
	{
		CloseButton close = Add<CloseButton>("Close");
		Host.Frame();
		Rect r = close.guiTexture.pixelInset;
		// Close reacts as soon as a touch begins, without waiting for it to end, and stores 8
		// under its PlayerPrefs key.
		Host.Touch(r.x + 1, r.y + 1, TouchPhase.Began);
		Host.Frame();
		Assert.Equal("LevelMenu", Host.Scene);
		Assert.Equal(8, PlayerPrefs.GetInt("RevmobMainLevel"));
	}
}
