/*
 * Each test puts the sound scripts on fresh objects, runs frames through Host, then taps their GUI
 * textures or posts notifications, and checks the Music and Audio prefs, the button textures and
 * whether each AudioSource is playing. Application.LoadLevel followed by a frame starts a new
 * scene, so the scripts added after it show that a pref written in one scene governs sounds in the
 * next. Playing reads Host's record for one AudioSource found on a component's object or its
 * children.
 */
using UnityEngine;
using Xunit;

/// <summary>The mute buttons write Music and Audio (1 off, 2 on), and the sounds obey them.</summary>
public class SoundTests : SceneTest
{
	/// <summary>
	/// Takes the index-th AudioSource among the object and its children. The menu mute tests read
	/// index 1, so those objects hold at least two sources, and an index past the found count
	/// throws.
	/// </summary>
	static bool Playing(Component c, int index = 0)
	{
		return Host.Playing((AudioSource)c.GetComponentsInChildren(typeof(AudioSource))[index]);
	}

	[Fact]
	public void MusicTurnedOffInTheMenuStaysOffInTheRace()
	{
		MainMenuSoundMute mute = Add<MainMenuSoundMute>("Mute");
		// One frame lets Start run. With no pref set beforehand, the test expects Music to have
		// been written as 2 and the second source to be playing.
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("Music"));
		Assert.True(Playing(mute, 1));
		Tap(mute.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal("soundOffTexture", mute.guiTexture.texture.name);
		Assert.False(Playing(mute, 1));
		// The level is loaded and a frame is run before BgAudio is added, so the music script
		// starts in the new scene and reads the Music value of 1 written by the tap.
		Application.LoadLevel("ONE");
		Host.Frame();
		BgAudio music = Add<BgAudio>("Music");
		Host.Frame();
		Assert.False(Playing(music));
	}

	[Fact]
	public void TheMenuTogglesWriteTheirKeysOffThenOn()
	{
		MainMenuSoundMute1 both = Add<MainMenuSoundMute1>("Both");
		Host.Frame();
		Tap(both.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Tap(both.guiTexture);
		Assert.Equal(2, PlayerPrefs.GetInt("Music"));
		Assert.Equal(2, PlayerPrefs.GetInt("Audio"));
		Assert.Equal("soundOnTexture", both.guiTexture.texture.name);
		Assert.True(Playing(both, 1));

		// Audio is set to 1 before the third toggle exists, so its first frame must read the pref
		// and show the off texture; one tap then turns it on.
		PlayerPrefs.SetInt("Audio", 1);
		MainMenuSoundMuteAlpha effects = Add<MainMenuSoundMuteAlpha>("Effects");
		Host.Frame();
		Assert.Equal("soundOffTexture", effects.guiTexture.texture.name);
		Tap(effects.guiTexture);
		Assert.Equal(2, PlayerPrefs.GetInt("Audio"));
		Assert.Equal("soundOnTexture", effects.guiTexture.texture.name);
	}

	[Fact]
	public void ThePausePanelTogglesWorkOnlyWhileShownAndTellTheSounds()
	{
		PlayerPrefs.SetInt("Music", 2);
		PlayerPrefs.SetInt("Audio", 2);
		SoundMute music = Add<SoundMute>("Music");
		MuteGui effects = Add<MuteGui>("Effects");
		MainMenuMuteGui icon = Add<MainMenuMuteGui>("Icon");
		BgAudio background = Add<BgAudio>("Background");
		CheerAudio cheer = Add<CheerAudio>("Cheer");
		Host.Frame();
		Assert.True(Playing(background));
		// Before Refresh is posted, the panel is not shown, so this tap is expected to leave Music
		// at 2. After Refresh all three textures are enabled and the next tap takes effect.
		Tap(music.guiTexture);
		Assert.Equal(2, PlayerPrefs.GetInt("Music"));
		Post("Refresh");
		Assert.True(music.guiTexture.enabled && effects.guiTexture.enabled && icon.guiTexture.enabled);
		Tap(music.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal("ButtonOff", music.guiTexture.texture.name);
		Assert.False(Playing(background));
		Tap(effects.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Assert.Equal("soundOffTexture", icon.guiTexture.texture.name);
		// Audio is 1 by now, so the cheer that FinishedLevel would start has to stay silent.
		Post("FinishedLevel");
		Assert.False(Playing(cheer));
		Post("invisible");
		Assert.False(music.guiTexture.enabled || effects.guiTexture.enabled || icon.guiTexture.enabled);
	}

	[Fact]
	public void TheRaceSoundsPlayOnlyWhenAudioIsOn()
	{
		PlayerPrefs.SetInt("Audio", 2);
		CheerAudioStart start = Add<CheerAudioStart>("Start");
		CheerAudio cheer = Add<CheerAudio>("Cheer");
		BikeExplode explode = Add<BikeExplode>("Explode");
		BikeLanding landing = Add<BikeLanding>("Landing");
		BikeSound engine = Add<BikeSound>("Engine");
		SoundMuteStore store = Add<SoundMuteStore>("Store");
		Host.Frame();
		Assert.False(Playing(start));
		// The start cheer is delayed. It is silent after the first frame and playing by 0.25 s.
		Host.Wait(0.25f);
		Assert.True(Playing(start));
		Post("FinishedLevel");
		Post("Crash");
		Post("HardHit");
		Assert.True(Playing(cheer));
		Assert.True(Playing(explode, 0));
		Assert.True(Playing(explode, 1));
		Assert.True(Playing(landing));
		Assert.True(Playing(engine));
		Assert.True(Playing(store));

		PlayerPrefs.SetInt("Audio", 1);
		PlayerPrefs.SetInt("Music", 1);
		// The second half repeats the race in a new scene with both keys at 1. Waiting 0.3 s
		// passes the start delay, so a silent start source shows that the pref was obeyed and not
		// that the delay was still running.
		Application.LoadLevel("ONE");
		Host.Frame();
		start = Add<CheerAudioStart>("Start");
		explode = Add<BikeExplode>("Explode");
		engine = Add<BikeSound>("Engine");
		store = Add<SoundMuteStore>("Store");
		Host.Wait(0.3f);
		Post("Crash");
		Assert.False(Playing(start) || Playing(explode) || Playing(engine) || Playing(store));
	}

	[Fact]
	public void TheSoundZoneFadesTheEngineSoundInAndOut()
	{
		SoundController controller = Add<SoundController>("Engine", typeof(AudioSource));
		AudioSource source = controller.GetComponent<AudioSource>();
		// Volume starts at 0 so the fade can be measured. Inside the zone it is about half after
		// 0.5 s and full after 1.1 s, and after leaving the zone it is back to 0 within 1.1 s.
		source.volume = 0;
		SoundToggler zone = Add<SoundToggler>("Zone");
		Host.Frame();
		Host.Enter(zone.gameObject);
		Host.Wait(0.5f);
		Assert.InRange(source.volume, 0.4f, 0.6f);
		Host.Wait(0.6f);
		Assert.Equal(1f, source.volume);
		Host.Exit(zone.gameObject);
		Host.Wait(1.1f);
		Assert.Equal(0f, source.volume);
	}
}
