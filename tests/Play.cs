using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player afresh from level 0 in the example's scenes, with saved runs
/// in a folder of its own, and plays as a player does.</summary>
public abstract class Play : IDisposable {
	protected readonly string data = Directory.CreateTempSubdirectory().FullName;

	protected Play() {
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", data);
		Scenes.Register();
		Engine.Restart();
	}

	public void Dispose() {
		Directory.Delete(data, true);
	}

	/// <summary>Runs to the menu, with these best times stored for levels 1, 2, ...</summary>
	protected static void Menu(params float[] times) {
		for (int i = 0; i < times.Length; i++) PlayerPrefs.SetFloat("Level" + (i + 1), times[i]);
		Engine.Run(0.1f);
	}

	/// <summary>Runs to the menu and starts level 1 in this control mode ("zhongLi" tilt, "yaoGan" touch).</summary>
	protected static void PlayLevel(string mode = "zhongLi") {
		Menu();
		Click("Panel/Menu/Start");
		Click("Level1");
		Click("Panel/Start/kaishiyouxi");
		Click("Panel/FangShi/" + mode);
	}

	/// <summary>Loads a level after level 0, with tilt control, where the menu's path to it is another job's.</summary>
	protected static void Load(string level) {
		Menu();
		PlayerPrefs.SetInt("USEGRAVITY", 1);
		Application.LoadLevel(level);
		Engine.Run(0.1f);
	}

	protected static GameObject[] Balls() {
		return GameObject.FindGameObjectsWithTag("ball");
	}

	protected static Collider Goal(int i) {
		return GameObject.Find("GuoGuan").transform.GetChild(i).GetComponent<Collider>();
	}

	/// <summary>Two balls reach the two goals; 0.6 s later the win shows.</summary>
	protected static void Win() {
		Engine.Touch(Balls()[0].GetComponent<Collider>(), Goal(0));
		Engine.Touch(Balls()[1].GetComponent<Collider>(), Goal(1));
		Engine.Run(0.6f);
	}

	/// <summary>Each coordinate within the bound; angles are compared round the circle.</summary>
	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.01f) {
		foreach (float d in new[] { expected.x - actual.x, expected.y - actual.y, expected.z - actual.z }) {
			Assert.InRange(Math.Abs((d % 360 + 540) % 360 - 180), 0, within);
		}
	}

	/// <summary>Seconds as "SS : FF", the fraction in sixtieths.</summary>
	protected static string Clock(float time) {
		return string.Format("{0:00} : {1:00}", (int)time, (int)((time - (int)time) * 60));
	}

	protected static void Click(string path, float seconds = 0.1f) {
		GameObject go = Scenes.Find(path);
		if (go.GetComponent<UIButton>() != null) go.GetComponent<UIButton>().Click(); else go.GetComponent<UIStateToggleBtn>().Click();
		Engine.Run(seconds);
	}

	protected static void Escape() {
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.1f);
	}

	protected static T Get<T>(string path) where T : Component {
		return Scenes.Find(path).GetComponent<T>();
	}

	protected static string Shown(string manager) {
		return Get<UIPanelManager>(manager).CurrentPanel;
	}

	protected static float Elapsed() {
		return Get<ForTime>("Time").GetTime();
	}
}
