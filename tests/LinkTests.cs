/*
 * Taps the social buttons and compares Host.OpenedUrls, in tap order, with the pages each button
 * should open.
 */
using UnityEngine;
using Xunit;

/// <summary>The social buttons open their addresses.</summary>
public class LinkTests : SceneTest
{
	[Fact]
	public void TheMenuLinksOpenTheirPages()
	{
		MainMenuFacebook facebook = Add<MainMenuFacebook>("Facebook");
		MainMenuTwitter twitter = Add<MainMenuTwitter>("Twitter");
		Host.Frame();
		Tap(facebook.guiTexture);
		Tap(twitter.guiTexture);
		Assert.Equal(new[] { "http://social.example/pages/game-page", "https://twitter.com/ExampleGameAccount" }, Host.OpenedUrls);
	}

	[Fact]
	public void TheFinishScreenLinksWorkOnlyOnceTheLevelIsFinished()
	{
		FacebookMe facebook = Add<FacebookMe>("FacebookMe");
		MainMenuTwitterA twitter = Add<MainMenuTwitterA>("TwitterA");
		Host.Frame();
		// The finish-screen buttons start hidden and ignore taps until FinishedLevel shows them;
		// after that, each tap opens its page.
		Tap(facebook.guiTexture);
		Tap(twitter.guiTexture);
		Assert.False(facebook.guiTexture.enabled);
		Assert.Empty(Host.OpenedUrls);
		Post("FinishedLevel");
		Assert.True(facebook.guiTexture.enabled);
		Assert.True(twitter.guiTexture.enabled);
		Tap(facebook.guiTexture);
		Tap(twitter.guiTexture);
		Assert.Equal(new[] { "http://www.facebook.com/pages/ExampleGamePage/000000000000000", "https://twitter.com/ExampleGameAccount" }, Host.OpenedUrls);
	}
}
