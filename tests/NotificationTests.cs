/*
 * Checks the notification rules the other tests build on, using Testing observers whose changeturn
 * and text change on a Turnup post. A post reaches live observers on other objects and skips
 * destroyed ones without errors. Coroutine observers run on scaled time, and a post does not reach
 * observers from an earlier scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules every job rests on: how notifications reach their observers.</summary>
public class NotificationTests : SceneTest
{
	[Fact]
	public void ANotificationReachesLiveObserversOnOtherObjectsAndNotDestroyedOnes()
	{
		Testing live = Add<Testing>("Live", typeof(GUIText));
		Testing gone = Add<Testing>("Gone", typeof(GUIText));
		Host.Frame();
		Object.Destroy(gone.gameObject);
		Host.Frame();
		Post("Turnup", 1f);
		Host.Frame();
		Assert.Equal(1f, live.changeturn);
		Assert.Equal("Okay working now", live.guiText.text);
		Assert.Equal(0f, gone.changeturn);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ACoroutineObserverWaitsOnScaledTime()
	{
		GameOver over = Add<GameOver>("GameOver", typeof(GUITexture));
		Host.Frame();
		Time.timeScale = 0.5f;
		Post("Crash");
		// GameOver waits 2 s of scaled time, which at time scale 0.5 is 4 s of host time; it is
		// still hidden at 3.9 s and shown by 4.1 s.
		Host.Wait(3.9f);
		Assert.False(over.guiTexture.enabled);
		Host.Wait(0.2f);
		Assert.True(over.guiTexture.enabled);
	}

	[Fact]
	public void TheCentreGoesWithTheSceneAndTheNextSceneGetsItsOwn()
	{
		Testing old = Add<Testing>("Old", typeof(GUIText));
		Host.Frame();
		Application.LoadLevel("LevelMenu");
		Host.Frame();
		Testing fresh = Add<Testing>("New", typeof(GUIText));
		Host.Frame();
		// Only the observer added after the scene load hears the post; the one from the old scene
		// keeps 0.
		Post("Turnup", -1f);
		Assert.Equal(-1f, fresh.changeturn);
		Assert.Equal(0f, old.changeturn);
	}
}
