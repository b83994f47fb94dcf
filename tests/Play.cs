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
