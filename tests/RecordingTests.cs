/*
 * Checks how a level run is saved as XML samples in the test's data folder and how it is replayed.
 * It covers the 0.1 s sampling, the three-minute limit, keeping only a faster run, replay without
 * saving, and the board and ball clips built from the record.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class RecordingTests : Play {
	string Saved(string level = "BLMain1") { return Path.Combine(data, "Documents" + level + ".xml"); }

	/// <summary>
	/// Each T element is one sample, timed by its t attribute.
	/// </summary>
	XElement[] Samples() { return XDocument.Load(Saved()).Root.Elements("T").ToArray(); }

	static void WinToMenu() {
		Win();
		Click("panel/shengli/candan");
		Click("panel/queren/shi");
	}

	static void Replay() {
		Click("Panel/Menu/Start");
		Click("Level1");
		Click("Panel/Start/luxiang");
	}

	[Fact]
	public void ALiveRunIsSampledEveryTenthOfASecond() {
		PlayLevel();
		Assert.Equal("BLMain1", XDocument.Load(Path.Combine(data, "tmpBLMain1.xml")).Root.Name.LocalName);
		Balls()[0].transform.position = new Vector3(1.234567f, 0.5f, 0);
		Input.acceleration = new Vector3(0.3f, -0.2f, 0);
		Engine.Run(1);
		Escape();
		Engine.Run(1);
		Escape();
		Engine.Touch(Balls()[2].GetComponent<Collider>(), Get<Collider>("Bounds"));
		Engine.Run(0.5f);
		Win();
		float time = Elapsed();
		Click("panel/shengli/candan");
		Click("panel/queren/shi");

		XElement[] samples = Samples();
		Assert.InRange(samples.Length - 1, time / 0.1f - 1, time / 0.1f + 1);
		Assert.Equal(Enumerable.Range(1, samples.Length).Select(i => i * 0.1f), samples.Select(t => float.Parse(t.Attribute("t").Value)), new Within());
		XElement last = samples[samples.Length - 2];
		Assert.Equal("1.2346", last.Element("p0").Attribute("x").Value);
		Assert.Null(last.Element("p2"));
		Assert.NotNull(samples[0].Element("p2"));
		Assert.Equal(new[] { "r" }, samples.Last().Elements().Select(e => e.Name.LocalName));
		Near(new Vector3(6, 0, 356), new Vector3(float.Parse(last.Element("r").Attribute("x").Value), 0, float.Parse(last.Element("r").Attribute("z").Value)));
	}

	/// <summary>
	/// Floats count as equal within 0.001; the constant hash leaves every pair to Equals.
	/// </summary>
	class Within : System.Collections.Generic.IEqualityComparer<float> {
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.001f; }
		public int GetHashCode(float f) { return 0; }
	}

	[Fact]
	public void ARunOfThreeMinutesIsNotSaved() {
		PlayLevel();
		Engine.Run(181);
		WinToMenu();
		Assert.False(File.Exists(Saved()));
	}

	[Fact]
	public void OnlyABetterRunReplacesTheSavedOne() {
		foreach (string saved in new[] { "<BLMain1><T t=\"0.05\" /></BLMain1>", "<BLMain1><T t=\"99\" /></BLMain1>", "not xml" }) {
			Engine.Restart();
			File.WriteAllText(Saved(), saved);
			PlayLevel();
			Engine.Run(0.5f);
			Win();
			Click("panel/shengli/xiaYiGuan");
			Assert.Equal("BLMain2", Application.loadedLevelName);
			Assert.Equal(saved.Contains("0.05"), File.ReadAllText(Saved()) == saved);
		}
		Assert.True(Samples().Length > 5);
	}

	[Fact]
	public void AReplayMovesBallsAndBoardToTheSavedRunAndSavesNothing() {
		PlayLevel();
		Input.acceleration = new Vector3(0.3f, -0.2f, 0);
		Engine.Run(0.5f);
		Engine.Touch(Balls()[2].GetComponent<Collider>(), Get<Collider>("Bounds"));
		Balls()[0].transform.position = new Vector3(2, 0.5f, 0);
		Engine.Run(0.5f);
		Win();
		Vector3 end = Balls()[0].transform.position, angles = GameObject.Find("Scenes").transform.eulerAngles;
		WinToMenu();
		string saved = File.ReadAllText(Saved());
		Input.acceleration = Vector3.zero;

		Replay();
		Assert.Equal("BLMain1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Vedio"));
		Engine.Run(0.2f);
		Assert.NotEqual(end, Balls()[0].transform.position);
		Engine.Run(2);
		Near(end, Balls()[0].transform.position);
		Near(angles, GameObject.Find("Scenes").transform.eulerAngles, 0.05f);

		Win();
		Assert.Equal("shengli_Vedio", Shown("panel"));
		Click("panel/shengli_Vedio/xiaYiGuan");
		Assert.Equal("BLMain1", Application.loadedLevelName);
		Click("panel/shengli_Vedio/candan");
		Click("panel/queren/shi");
		Assert.Equal(saved, File.ReadAllText(Saved()));

		PlayerPrefs.SetFloat("Level60", 1);
		File.WriteAllText(Saved("BLMain60"), "<BLMain60 />");
		Application.LoadLevel("BLMain60");
		Engine.Run(0.1f);
		Win();
		Assert.Equal("PassAll__Vedio", Shown("panel"));
	}

	[Fact]
	public void TheClipRecorderSwapsItsClipsInAndLoopsThem() {
		PlayLevel();
		Animation board = Get<Animation>("Scenes"), ball = Balls()[0].animation;
		Assert.Equal(1, board["BLMain1AnimationScenes"].length);
		Engine.Run(2);
		Engine.MouseDown(50, 270);
		Engine.Frame();
		Engine.MouseUp();
		float length = board["BLMain1AnimationScenes"].length;
		Assert.InRange(length, 2, 2.2f);
		Assert.Equal(length, ball["BLMain1Animation"].length);
		Engine.Frame();
		Assert.True(board.isPlaying && ball.isPlaying);
		Engine.Run(length + 0.1f);
		Assert.True(board.isPlaying && ball.isPlaying);
		Assert.Equal(length, board["BLMain1AnimationScenes"].length);

		Engine.MouseDown(50, 270);
		Engine.Frame();
		Engine.MouseUp();
		Engine.Run(1);
		Assert.InRange(board["BLMain1AnimationScenes"].length, length + 0.9f, length + 1.1f);
	}
}
