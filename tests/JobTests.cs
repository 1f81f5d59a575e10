/*
 * Each test runs command strings on a console scene and checks the active names, the Ader and
 * ScoreManager flags, stored unlocks and how many times each ad placement was printed. Output is
 * captured before the Scene is built, so ad counts include everything printed since the test
 * began.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test loads the scene with nothing stored, in English.
public class JobTests
{
	readonly StringWriter _out = new StringWriter();
	Scene _scene;

	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Environment.SetEnvironmentVariable("LANG", "en");
		Console.SetOut(_out);
		_scene = new Scene();
	}

	string Shown(params string[] commands)
	{
		// Commands run in order on one scene, so each result includes the effects of earlier
		// commands.
		commands.ToList().ForEach(_scene.Run);
		return Scene.Shown();
	}

	/// <summary>
	/// Whole lines are compared, so "video" does not also count "rewardedVideo".
	/// </summary>
	int Ads(string placement) => _out.ToString().Split('\n').Count(line => line == "Ad shown: " + placement);

	string AderAndScore() => _scene._levels[0]._ader.enabled + " " + _scene._levels[0]._sc.enabled;

	[Fact]
	public void LockIsShownFromWhatIsStored()
	{
		Assert.EndsWith("GunImage0 Lock1 Lock2", Shown());
		PlayerPrefs.SetInt("selectLevel2", 1);
		// The stored flag alone changes nothing shown; the test expects Lock2 gone only after
		// level 0 and back.
		Assert.EndsWith("GunImage0 Lock1", Shown("level 0", "back"));
	}

	[Fact]
	public void OpenLevelPlays()
	{
		Assert.Equal("GameManager Stand Music Level Gun0 GunImage0 Lock1 Lock2", Shown("level 0"));
		Assert.Equal("True True", AderAndScore());
		Assert.Equal(1, Ads("video"));
	}

	[Fact]
	public void LockedLevelAsksInTheSystemLanguage()
	{
		Assert.Contains("Music Question Gun0", Shown("level 1"));
		Assert.Equal("Unlock for a video?", _scene._levels[1]._textField.text);
		Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
		_scene = new Scene();
		Shown("level 1");
		Assert.Equal("Открыть за видео?", _scene._levels[1]._textField.text);
	}

	[Fact]
	public void RewardedVideoUnlocksForGood()
	{
		Assert.EndsWith("Music Level Gun0 GunImage0 Lock2", Shown("level 1", "yes", "level 1"));
		// PlayerPrefs is static and the Scene constructor leaves it alone, so the unlock carries
		// over to the new scene.
		_scene = new Scene();
		Assert.EndsWith("GunImage0 Lock2", Shown());
	}

	[Fact]
	public void YesServesOnlyTheLevelPressedLast()
	{
		// Lock2 goes, not Lock1, with a single rewarded ad: the shared yes button serves the level
		// pressed last.
		Assert.EndsWith("GunImage0 Lock1", Shown("level 1", "level 2", "yes"));
		Assert.Equal(1, Ads("rewardedVideo"));
	}

	[Fact]
	public void BackShowsTheGuns()
	{
		Assert.StartsWith("GameManager Level0 Level1 Level2 GunMenu Stand Music Gun0", Shown("level 0", "back"));
		Assert.Equal("False False", AderAndScore());
		// One video ad on opening level 0 and one more on back.
		Assert.Equal(2, Ads("video"));
	}

	[Fact]
	public void GunsSwitchAndWrapBothWays()
	{
		// Three guns: next from 0 gives 1, prev twice from 1 wraps to 2, and next from 2 wraps to
		// 0.
		Assert.Contains("Music Gun1 GunImage1 Lock1", Shown("next"));
		Assert.Contains("Music Gun2 GunImage2 Lock1", Shown("prev", "prev"));
		Assert.Contains("Music Gun0 GunImage0 Lock1", Shown("next"));
	}

	[Fact]
	public void SoundTogglesMute()
	{
		AudioSource audio = GameObject.Find("Music").GetComponent<AudioSource>();
		Shown("sound");
		Assert.True(audio.mute);
		Shown("sound");
		Assert.False(audio.mute);
	}

	[Fact]
	public void StandSpinsAndTurnsOnlyWithADragOnIt()
	{
		Transform stand = GameObject.Find("Stand").transform;
		Shown("wait 60");
		// Expects 10 degrees of spin after sixty frames of 1/60 s.
		Assert.Equal(10, stand.rotation.eulerAngles.y, 3);
		Shown("drag 80");
		// The expected value adds a turn of -50 for the 80-pixel drag and 1/6 degree of spin.
		Assert.Equal(10 - 50 + 1f / 6, stand.rotation.eulerAngles.y, 3);
		Shown("swipe 80");
		// Compared with the last value, the swipe adds only 3/6 degree of spin, so a press off the
		// stand turns nothing.
		Assert.Equal(-40 + 4f / 6, stand.rotation.eulerAngles.y, 3);
	}
}
