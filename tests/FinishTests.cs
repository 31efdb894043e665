/*
 * Drives the race timer, its splits, the finish triggers and the finish-screen buttons. Each test
 * adds the components, posts the notifications a race sends and moves host time. RaceOnTrackOne
 * sets up the shared state: track 1 chosen with a 20 s best, one frame so components start, then
 * StartSession and PlayGame in that order. Time passes only through Host.Wait and Host.Frame, and
 * the finish-line test shows one frame adds 0.02 s. Results are read from GUIText, PlayerPrefs and
 * Host.Scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The timer and its splits, the finish and the best time, the finish screen.</summary>
public class FinishTests : SceneTest
{
	/// <summary>A race under way on track 1 (stored best 20 s): the timer started and play begun.</summary>
	static void RaceOnTrackOne()
	{
		PlayerPrefs.SetInt("TrackSelected", 1);
		PlayerPrefs.SetFloat("Track1BestTime", 20f);
		// The frame follows the PlayerPrefs writes so the components read track 1 and its 20 s
		// best when they start.
		Host.Frame();
		Post("StartSession");
		Post("PlayGame");
	}

	[Fact]
	public void TheTimerCountsAndASplitShowsTheTargetAndTheDifference()
	{
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		LabelCol caption = Add<LabelCol>("Caption", typeof(GUIText));
		TimerQuarterly target = Add<TimerQuarterly>("Split", typeof(GUIText));
		TimerQuarterlyDIFF difference = Add<TimerQuarterlyDIFF>("Difference", typeof(GUIText));
		LabelColQuarterly best = Add<LabelColQuarterly>("Best", typeof(GUIText));
		QuarterlyAlert alert = Add<QuarterlyAlert>("Alert");
		RaceOnTrackOne();
		Assert.Equal("TIMER:", caption.guiText.text);
		Assert.Equal("20  sec", target.guiText.text);
		Host.Wait(3f);
		Assert.Equal("3", timer.guiText.text);
		// Entering twice checks that a split counts once; after the next frame the alert object is
		// gone.
		Host.Enter(alert.gameObject);
		Host.Enter(alert.gameObject);
		Host.Frame();
		Assert.True(alert == null);
		Assert.Equal("4", target.guiText.text);
		// At 3 s elapsed against a split target of 4, the difference reads 3 - 4 = -1.
		Assert.Equal("(-1)", difference.guiText.text);
		Assert.Equal("Best:", best.guiText.text);
		// The difference and best labels hide after about five seconds, which 5.1 s passes.
		Host.Wait(5.1f);
		Assert.False(difference.guiText.enabled);
		Assert.False(best.guiText.enabled);
	}

	[Fact]
	public void TheTimerStopsOnPauseResumesAndStopsForGoodAtTheFinish()
	{
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		PlayerPrefs.SetInt("TrackSelected", 1);
		Host.Frame();
		Post("StartSession");
		Host.Wait(1f);
		// Refresh before PlayGame does not stop the timer, so 1 s + 1 s still reads 2.
		Post("Refresh");
		Host.Wait(1f);
		Assert.Equal("2", timer.guiText.text);
		Post("PlayGame");
		// Once PlayGame has been posted, Refresh pauses the timer and clears its text.
		Post("Refresh");
		Assert.Null(timer.guiText.text);
		Host.Wait(1f);
		// Only the second after the resume counts, taking the reading from 2 to 3; the crash then
		// freezes it at 3.
		Post("ResumePauseSession");
		Host.Wait(1f);
		Assert.Equal("3", timer.guiText.text);
		Post("Crash");
		Host.Wait(1f);
		Assert.Equal("3", timer.guiText.text);
	}

	[Fact]
	public void OnlyTheTimersForTheScreenWidthStay()
	{
		// At 480 px wide only the small timer and the small difference remain after the first
		// frame; the medium and big variants are gone.
		Host.SetScreen(480, 320);
		Timer medium = Add<Timer>("Timer", typeof(GUIText));
		TimerBig big = Add<TimerBig>("TimerBig", typeof(GUIText));
		TimerSmaller small = Add<TimerSmaller>("TimerSmall", typeof(GUIText));
		TimerSmallerQuaterlyDIFF difference = Add<TimerSmallerQuaterlyDIFF>("Difference", typeof(GUIText));
		TimerBigQuaterlyDIFF bigDifference = Add<TimerBigQuaterlyDIFF>("BigDifference", typeof(GUIText));
		Host.Frame();
		Assert.True(medium == null && big == null && bigDifference == null);
		Assert.True(small != null && difference != null);
		Post("StartSession");
		Host.Wait(2f);
		Assert.Equal("2", small.guiText.text);
	}

	[Fact]
	public void AFasterRunIsStoredAsTheNewBestAndShown()
	{
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		Add<TimerQuarterly>("Split", typeof(GUIText));
		FinishTrigger finish = Add<FinishTrigger>("Finish");
		BestTime best = Add<BestTime>("Best", typeof(GUIText));
		BestTimeTimer yours = Add<BestTimeTimer>("Yours", typeof(GUIText));
		YourTime yourTime = Add<YourTime>("YourTime", typeof(GUIText));
		Congrats congrats = Add<Congrats>("Congrats");
		LevelCompletedNormal completed = Add<LevelCompletedNormal>("Completed", typeof(GUIText));
		PlayerPrefs.SetInt("Audio", 2);
		CheerAudio cheer = Add<CheerAudio>("Cheer");
		RaceOnTrackOne();
		// A 12 s run beats the stored 20 s. It is stored and shown on every label, level 1 is
		// marked 8, track 2 opens and, with Audio at 2, the cheer plays.
		Host.Wait(12f);
		Host.Enter(finish.gameObject);
		Assert.Equal(12f, PlayerPrefs.GetFloat("Track1BestTime"));
		Assert.Equal("12", best.guiText.text);
		Assert.Equal("12", yours.guiText.text);
		Assert.Equal("12", yourTime.guiText.text);
		Assert.True(congrats.guiTexture.enabled);
		Assert.Equal(8, PlayerPrefs.GetInt("LevelCompleted1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Track2"));
		Assert.Equal("Level 1 Completed", completed.guiText.text);
		Assert.True(Host.Playing(cheer.GetComponent<AudioSource>()));
		// One more second leaves the timer at 12, because the finish stopped it.
		Host.Wait(1f);
		Assert.Equal("12", timer.guiText.text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ASlowerRunLeavesTheBestAndTheFinishCountsOnce()
	{
		Add<Timer>("Timer", typeof(GUIText));
		Add<TimerQuarterly>("Split", typeof(GUIText));
		FinishTrigger finish = Add<FinishTrigger>("Finish");
		BestTime best = Add<BestTime>("Best", typeof(GUIText));
		RaceOnTrackOne();
		// A 25 s run is slower than the 20 s best, so the stored best stays.
		Host.Wait(25f);
		Host.Enter(finish.gameObject);
		Assert.Equal(20f, PlayerPrefs.GetFloat("Track1BestTime"));
		Assert.Equal("20", best.guiText.text);
		// Making the stored best slower than the run and entering again shows that the second
		// entry is ignored: the label still reads 20.
		PlayerPrefs.SetFloat("Track1BestTime", 30f);
		Host.Enter(finish.gameObject);
		Assert.Equal("20", best.guiText.text);
	}

	[Theory]
	[InlineData(1280, typeof(TimerBig), typeof(TimerBigQuaterly), typeof(BestTimeBig))]
	[InlineData(480, typeof(TimerSmaller), typeof(TimerSmallerQuaterly), typeof(BestTimeSmall))]
	public void TheOtherScreenSizesStoreAFasterRunEvenAfterASplit(int width, System.Type timer, System.Type split, System.Type shown)
	{
		// Height is three quarters of the width, giving 1280 x 960 or 480 x 360.
		Host.SetScreen(width, width * 3 / 4);
		Host.Add("Timer", typeof(GUIText), timer);
		Host.Add("Split", typeof(GUIText), split);
		GUIText best = Host.Add("Best", typeof(GUIText), shown).transform.guiText;
		QuarterlyAlert alert = Add<QuarterlyAlert>("Alert");
		FinishTrigger finish = Add<FinishTrigger>("Finish");
		RaceOnTrackOne();
		Host.Wait(3f);
		// Passing a split at 3 s must not stop the finish at 12 s from storing the new best.
		Host.Enter(alert.gameObject);
		Host.Wait(9f);
		Host.Enter(finish.gameObject);
		Assert.Equal(12f, PlayerPrefs.GetFloat("Track1BestTime"));
		Assert.Equal("12", best.text);
	}

	[Fact]
	public void TheFinishLineResetsTheTimerAndTheOtherTriggersTellTheBikeAndTheFlag()
	{
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		FinishLine line = Add<FinishLine>("Line");
		BestTimeTimer yours = Add<BestTimeTimer>("Yours", typeof(GUIText));
		FinishTriggerBikeDestroy end = Add<FinishTriggerBikeDestroy>("End");
		CheckeredFlag flag = Add<CheckeredFlag>("Flag");
		FlagWorks cloth = Add<FlagWorks>("Cloth", typeof(Cloth));
		// The cloth starts disabled so that the flag trigger can be seen enabling it.
		cloth.GetComponent<Cloth>().enabled = false;
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		RaceOnTrackOne();
		Host.Wait(2f);
		// Entering the line at 2 s records 2 as the run time and restarts the timer from zero, so
		// one frame later it reads 0.02.
		Host.Enter(line.gameObject);
		Assert.Equal("2", yours.guiText.text);
		Host.Frame();
		Assert.Equal("0.02", timer.guiText.text);
		Host.Enter(flag.gameObject);
		Assert.True(cloth.GetComponent<Cloth>().enabled);
		// The end trigger removes the bike, which is checked after a frame.
		Host.Enter(end.gameObject);
		Host.Frame();
		Assert.True(bike == null);
	}

	[Fact]
	public void NextLeadsToTheNextTrackAndPastTenOnlyToAnOpenOne()
	{
		PlayerPrefs.SetInt("TrackSelected", 3);
		NEXT next = Add<NEXT>("Next");
		Host.Frame();
		// Before FinishedLevel the button ignores taps and loads nothing.
		Tap(next.guiTexture);
		Assert.Null(Host.Scene);
		Post("FinishedLevel");
		Tap(next.guiTexture);
		// After 0.3 s the next track, 3 + 1 = 4, is stored and the race loader scene is open.
		Host.Wait(0.3f);
		Assert.Equal(4, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal("MainEmptyScene", Host.Scene);

		// At track 10, with nothing stored to open track 11, the tap keeps the selection at 10 and
		// the button stays.
		PlayerPrefs.SetInt("TrackSelected", 10);
		next = Add<NEXT>("Next");
		Host.Frame();
		Post("FinishedLevel");
		Tap(next.guiTexture);
		Host.Wait(0.3f);
		Assert.Equal(10, PlayerPrefs.GetInt("TrackSelected"));
		Assert.True(next != null);
	}

	[Fact]
	public void TheFinishScreenButtonsLeadOn()
	{
		PlayerPrefs.SetInt("TrackSelected", 7);
		PlayAgain again = Add<PlayAgain>("Again");
		// The insets are set apart so that each tap lands on one button only.
		again.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		FinishMenu menu = Add<FinishMenu>("Menu");
		menu.guiTexture.pixelInset = new Rect(200, 0, 100, 100);
		GetANewBike bike = Add<GetANewBike>("Bike");
		bike.guiTexture.pixelInset = new Rect(400, 0, 100, 100);
		Host.Frame();
		Post("FinishedLevel");
		Tap(again.guiTexture);
		Host.Wait(0.2f);
		// Play again keeps track 7 and reloads through the race loader scene.
		Assert.Equal("MainEmptyScene", Host.Scene);
		Assert.Equal(7, PlayerPrefs.GetInt("TrackSelected"));
		// Each button is added fresh and needs its own FinishedLevel before a tap counts; only the
		// last scene, the store, is checked.
		foreach (System.Type button in new[] { typeof(FinishMenu), typeof(GetANewBike) })
		{
			GUITexture image = Host.Add("Button", button).transform.guiTexture;
			image.pixelInset = new Rect(0, 0, 100, 100);
			Host.Frame();
			Post("FinishedLevel");
			Tap(image);
		}
		Assert.Equal("StoreNew", Host.Scene);
	}

	[Fact]
	public void TheRatingDialogComesEveryThirdFinish()
	{
		// With the counter at 3, the next finish shows the dialog. After No Thanks, two more
		// finishes show nothing and the third shows it again.
		PlayerPrefs.SetInt("RateNowGameCompleted", 3);
		RateMeNow rate = Add<RateMeNow>("Rate");
		Host.Frame();
		Post("FinishedLevel");
		Host.Frame();
		Press("No Thanks");
		Host.Frame();
		Assert.Empty(Host.Drawn);
		Post("FinishedLevel");
		Post("FinishedLevel");
		Host.Frame();
		Assert.Empty(Host.Drawn);
		Post("FinishedLevel");
		Host.Frame();
		Drawn("Box: If you like this game please\nrate it now. Thanks!");
		// Rate Now stores 8 under RateNow and opens the store page.
		Press("Rate Now!");
		Assert.Equal(8, PlayerPrefs.GetInt("RateNow"));
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.racegame", Host.OpenedUrls[0]);
	}
}
