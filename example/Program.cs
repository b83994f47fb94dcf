/*
 * Plays one scripted session with no player. It registers the level builders and starts afresh,
 * then alternates host input (taps, a tilt, trigger contacts) with runs of engine frames, printing
 * five numbered lines of what the game shows. Each step relies on the frames before it, because a
 * requested level loads only at the end of an Engine frame, and new objects get Awake and Start
 * only in the next frame.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part (the scenes it would load, frames, the player's taps, tilt and
/// the physics' touches) and plays one short session, a line a step of what a player sees.
/// </summary>
public static class Program {
	static void Click(string path) {
		Scenes.Find(path).GetComponent<UIButton>().Click();
		// Runs 0.1 s, which is 0.1 / 0.02 = 5 frames, so any level the tap requests has loaded and
		// started before the next step looks it up.
		Engine.Run(0.1f);
	}

	public static void Main() {
		Scenes.Register();
		// Restart loads levels[0], the first registered (Music), so Register must come first.
		Engine.Restart();
		Engine.Run(0.1f);
		var panel = GameObject.Find("Panel").GetComponent<UIPanelManager>();
		Console.WriteLine("1. start-up: intro movie played: " + YeahYooControl.played
			+ ", music playing: " + Scenes.Find("FXSOUND/BGSound").GetComponent<AudioSource>().isPlaying
			+ ", panel shown: " + panel.CurrentPanel + ", level 1: \"" + Scenes.Find("Level1").GetComponent<UIButton>().Text + "\"");

		Click("Panel/Menu/Start");
		Click("Level1");
		Click("Panel/Start/kaishiyouxi");
		Click("Panel/FangShi/zhongLi");
		Console.WriteLine("2. level loaded: " + Application.loadedLevelName + ", level text: \""
			+ GameObject.Find("LevelText").GetComponent<SpriteText>().Text + "\"");

		Input.acceleration = new Vector3(0.3f, -0.2f, 0);
		Engine.Run(1);
		Console.WriteLine("3. tilted (0.3, -0.2) for 1 s: board angles " + GameObject.Find("Scenes").transform.eulerAngles);

		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
		Transform goals = GameObject.Find("GuoGuan").transform;
		// Only the first two of the three balls move, taken in scene order. Engine.Touch then
		// stands in for physics by sending OnTriggerEnter to the scripts on both the ball and the
		// goal.
		for (int i = 0; i < 2; i++) {
			balls[i].transform.position = goals.GetChild(i).position;
			Engine.Touch(balls[i].GetComponent<Collider>(), goals.GetChild(i).GetComponent<Collider>());
		}
		Engine.Run(0.5f);
		var levelPanel = GameObject.Find("panel").GetComponent<UIPanelManager>();
		Console.WriteLine("4. two balls in the two goals, 0.5 s later: panel shown: " + levelPanel.CurrentPanel
			+ ", time scale: " + Time.timeScale + ", time: " + GameObject.Find("LiveTime").GetComponent<SpriteText>().Text);

		Click("panel/shengli/candan");
		Click("panel/queren/shi");
		Console.WriteLine("5. candan, shi: " + Application.loadedLevelName + " loaded, level 1: \""
			+ Scenes.Find("Level1").GetComponent<UIButton>().Text + "\", level 2 enabled: "
			+ Scenes.Find("Level2").GetComponent<UIButton>().controlIsEnabled);
	}
}
