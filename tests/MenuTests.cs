/*
 * Checks the menu scene: the sound toggle and click sounds, FXSound's numbered clips, the help
 * pages, Escape and the panel flow, the level pages and the selection tick, the control modes,
 * replay, and the tilting model. Played here keeps every clip name, button clicks included.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	static AudioSource Effects() { return Get<AudioSource>("FXSOUND"); }
	static AudioSource Music() { return Get<AudioSource>("FXSOUND/BGSound"); }
	static string[] Played() { return Effects().played.Select(c => c.name).ToArray(); }

	[Fact]
	public void ClicksSoundAndTheToggleSilencesThemAndTheMusic() {
		Menu();
		Click("Panel/Menu/BangZhu");
		Click("Panel/Help/Retrun");
		Assert.Equal(new[] { "buttonSound", "buttonSound" }, Played());
		Assert.Same(Resources.Load("buttonSound"), Effects().played[0]);

		Click("Panel/Menu/YinYue");
		Assert.False(Music().isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
		Click("Panel/Menu/BangZhu");
		Get<FXSound>("FXSOUND").PlaySound(3);
		Assert.Equal(2, Played().Length);

		Engine.Pause(true);
		Engine.Pause(false);
		Assert.False(Music().isPlaying);

		Click("Panel/Menu/YinYue");
		Assert.True(Music().isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
		Engine.Pause(true);
		Assert.False(Music().isPlaying);
		Engine.Pause(false);
		Assert.True(Music().isPlaying);
	}

	[Fact]
	public void EachSoundNumberPlaysItsClip() {
		Menu();
		// Numbers 2, 3 and 4 play the three clips in order; 5 and 0 play nothing.
		foreach (int i in new[] { 2, 3, 4, 5, 0 }) Get<FXSound>("FXSOUND").PlaySound(i);
		Assert.Equal(new[] { "zhuangMoTou", "bonus!", "loose_level" }, Played());
	}

	[Fact]
	public void AMenuStartedWithSoundOffShowsTheToggleOff() {
		PlayerPrefs.SetInt("SoundOn", 1);
		Menu();
		Assert.Equal("Off", Get<UIStateToggleBtn>("Panel/Menu/YinYue").StateName);
		Assert.False(Music().isPlaying);
		Click("Panel/Menu/About");
		Assert.Empty(Played());
	}

	[Fact]
	public void HelpWalksItsPagesAndTheButtonsGoBack() {
		Menu();
		Transform strip = Scenes.Find("Panel/Help/HelpLogo").transform;
		GameObject next = Scenes.Find("Panel/Help/Next"), last = Scenes.Find("Panel/Help/Last");
		Click("Panel/Menu/BangZhu");
		Assert.Equal("Help", Shown("Panel"));
		Assert.False(last.active);
		Click("Panel/Help/Next", 0.6f);
		Assert.Equal(-320, strip.position.x);
		Assert.True(last.active);
		Click("Panel/Help/Next", 0.6f);
		Assert.Equal(-640, strip.position.x);
		Assert.False(next.active);
		Click("Panel/Help/Last", 0.6f);
		Assert.Equal(-320, strip.position.x);
		Assert.True(next.active);
		Click("Panel/Help/Last", 0.6f);
		Assert.Equal(0, strip.position.x);
		Assert.False(last.active);
		Click("Panel/Help/Retrun");
		Assert.Equal("Menu", Shown("Panel"));

		Click("Panel/Menu/About");
		Assert.Equal("About", Shown("Panel"));
		Click("Panel/About/Retrun");
		Assert.Equal("Menu", Shown("Panel"));

		Click("Panel/Menu/Exit");
		Assert.Equal("RealQuit", Shown("Panel"));
		Click("Panel/RealQuit/fou");
		Assert.Equal("Menu", Shown("Panel"));
		Click("Panel/Menu/Exit");
		Click("Panel/RealQuit/shi");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EscapeStepsBackOneLevel() {
		Menu();
		foreach (string button in new[] { "BangZhu", "About", "Start", "Exit" }) {
			Click("Panel/Menu/" + button);
			Escape();
			Assert.Equal("Menu", Shown("Panel"));
		}
		Click("Panel/Menu/Start");
		Click("Level1");
		Click("Panel/Start/kaishiyouxi");
		Assert.Equal("FangShi", Shown("Panel"));
		Escape();
		Assert.Equal("Start", Shown("Panel"));
		Escape();
		Escape();
		Assert.Equal("RealQuit", Shown("Panel"));
		Click("Panel/RealQuit/shi");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PageButtonsShowTheirPageAndLevelsCarryTheTick() {
		Menu(3.5f, 70.25f);
		Click("Panel/Start/Page3", 0.6f);
		for (int p = 1; p <= 6; p++) {
			Assert.Equal(p == 3 ? Vector3.zero : new Vector3(0, -200, 0), Scenes.Find("LevelPanel/Levels" + p).transform.position);
			Assert.Equal(p != 3, Get<UIButton>("Panel/Start/Page" + p).controlIsEnabled);
		}

		Transform tick = GameObject.Find("duigou(Clone)").transform;
		foreach (int n in new[] { 2, 1 }) {
			Click("Level" + n);
			Assert.Same(Scenes.Find("Level" + n).transform, tick.parent);
			Assert.Equal(new Vector3(-1, 1, 1), tick.localPosition);
			Assert.Equal(n - 1, Get<ForEZMenu>("!Manager").selectedLevel);
		}

		Assert.Equal(new[] { "03 : 30", "70 : 15", "-- : --", "-- : --" }, Enumerable.Range(1, 4).Select(n => Get<UIButton>("Level" + n).Text));
		Assert.Equal(new[] { true, true, true, false }, Enumerable.Range(1, 4).Select(n => Get<UIButton>("Level" + n).controlIsEnabled));
		Click("Level4");
		Assert.Same(Scenes.Find("Level1").transform, tick.parent);
	}

	[Fact]
	public void ControlModesStoreTheirChoiceAndLoadTheLevel() {
		Menu(2);
		Click("Panel/Start/kaishiyouxi");
		Assert.Equal("Menu", Shown("Panel"));
		Click("Panel/Menu/Start");
		Click("Level2");
		Click("Panel/Start/kaishiyouxi");
		Assert.Equal("FangShi", Shown("Panel"));
		Click("Panel/FangShi/shi");
		Assert.Equal("Start", Shown("Panel"));
		Click("Panel/Start/kaishiyouxi");
		Get<UIButton>("Panel/FangShi/yaoGan").Click();
		Engine.Frame();
		Assert.Equal(new Texture[] { Get<FXSound>("FXSOUND").pic_loading }, GUI.drawn);
		Assert.Equal("BLMain2", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("OPENMOVIE"));
		Assert.Equal(0, PlayerPrefs.GetInt("USEGRAVITY"));

		Engine.Restart();
		PlayLevel();
		Assert.Equal("BLMain1", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("OPENMOVIE"));
		Assert.Equal(1, PlayerPrefs.GetInt("USEGRAVITY"));
	}

	[Fact]
	public void ReplayLoadsOnlyALevelWithABestTime() {
		Menu(2);
		Click("Panel/Start/luxiang");
		Click("Level2");
		Click("Panel/Start/luxiang");
		Assert.Equal("Menu", Application.loadedLevelName);
		Click("Level1");
		Click("Panel/Start/luxiang");
		Assert.Equal("BLMain1", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("OPENMOVIE"));
		Assert.Equal(1, PlayerPrefs.GetInt("USEGRAVITY"));
	}

	[Fact]
	public void TheMenuModelLeansTowardTheTiltAndItsChildSpins() {
		Menu();
		Transform model = GameObject.Find("MenuModel").transform, spinner = Scenes.Find("MenuModel/Spinner").transform;
		float turned = spinner.localRotation.eulerAngles.y;
		Input.acceleration = new Vector3(1, -0.25f, 0);
		Engine.Frame();
		Assert.InRange(model.eulerAngles.x, 1, 9);
		Engine.Run(2);
		Assert.Equal(new Vector3(10, 0, 355), model.eulerAngles);
		Assert.Equal(turned + 2.02f * 30, spinner.localRotation.eulerAngles.y, 2);
	}
}
