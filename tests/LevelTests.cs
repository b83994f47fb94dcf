/*
 * Plays level scenes reached from the menu and checks tilt, goals and the win, holes and zones,
 * ball loss and the fail, pausing, quitting, loading and the best time. Each test feeds input,
 * then advances the clock with Engine.Run or Engine.Frame. The 0.1 s that Click and Escape run
 * after each input counts in several of the timings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	static Transform Board() { return GameObject.Find("Scenes").transform; }
	static Collider Zone(string name) { return Get<Collider>("Scenes/" + name); }
	static void Touch(GameObject ball, Collider zone) { Engine.Touch(ball.GetComponent<Collider>(), zone); }
	/// <summary>Two balls fall off the board; 0.6 s later the fail shows.</summary>
	static void Fail() {
		Touch(Balls()[0], Get<Collider>("Bounds"));
		Touch(Balls()[0], Get<Collider>("Bounds"));
		Engine.Run(0.6f);
	}

	static string[] Played() { return Get<AudioSource>("FXSOUND").played.Select(c => c.name).Where(n => n != "buttonSound").ToArray(); }

	/// <summary>
	/// Presses, runs one frame so the press registers, then moves the held pointer and runs a
	/// second without releasing.
	/// </summary>
	static void Drag(float x, float y, float toX, float toY) {
		Engine.MouseDown(x, y);
		Engine.Frame();
		Input.mousePosition = new Vector3(toX, toY, 0);
		Engine.Run(1);
	}

	/// <summary>
	/// One frame after the reading, the board has begun to tilt but is far from its target. The
	/// targets are 20 times the readings: 0.3 gives 6 on x, and -0.2 gives -4 on z, written 356. A
	/// reading of 2 would give 40, yet x settles at 10.
	/// </summary>
	[Fact]
	public void TiltEasesTheBoardTowardTheAccelerometer() {
		PlayLevel();
		Input.acceleration = new Vector3(0.3f, -0.2f, 0);
		Engine.Frame();
		Assert.InRange(Board().eulerAngles.x, 0.5f, 5);
		Engine.Run(1);
		Near(new Vector3(6, 0, 356), Board().eulerAngles);
		Input.acceleration = new Vector3(2, 0, -2);
		Engine.Run(1);
		Near(new Vector3(10, 0, 0), Board().eulerAngles);
	}

	[Fact]
	public void ADragTiltsTheBoardWhichKeepsItsTiltForTheNextDrag() {
		PlayLevel("yaoGan");
		// 30 pixels are 10.83 world units at the camera's depth of 100: a quarter of the range past 1/4.
		Drag(240, 160, 270, 160);
		Near(new Vector3(0, 0, 360 - 5.41f), Board().eulerAngles, 0.05f);
		// Moving 200 px right and 150 px down from the press drives both axes to -10, written 350.
		// After release that tilt stays.
		Input.mousePosition = new Vector3(440, 10, 0);
		Engine.Run(1);
		Near(new Vector3(350, 0, 350), Board().eulerAngles);
		Engine.MouseUp();
		Engine.Run(1);
		Near(new Vector3(350, 0, 350), Board().eulerAngles);
		// The next drag counts from its own press point: 30 px left and 30 px up add 5.41 to the
		// kept 350 on both x and z.
		Drag(300, 100, 270, 130);
		Near(new Vector3(350 + 5.41f, 0, 355.41f), Board().eulerAngles, 0.05f);
	}

	/// <summary>
	/// The first ball to enter a goal owns it. Another ball's entry, or the owner's entry into a
	/// second goal, changes nothing, and only the owner leaving frees the goal.
	/// </summary>
	[Fact]
	public void BallsClaimFreeGoalsAndEveryGoalFilledWins() {
		PlayLevel();
		GameObject[] balls = Balls();
		ForZhongDianItem first = Goal(0).GetComponent<ForZhongDianItem>(), second = Goal(1).GetComponent<ForZhongDianItem>();
		Touch(balls[0], Goal(0));
		Touch(balls[0], Goal(1));
		Touch(balls[1], Goal(0));
		Assert.Same(balls[0], first.GetOwnedBall());
		Assert.Null(second.GetOwnedBall());
		Engine.Part(balls[1].GetComponent<Collider>(), Goal(0));
		Assert.Same(balls[0], first.GetOwnedBall());
		Engine.Part(balls[0].GetComponent<Collider>(), Goal(0));
		Assert.Null(first.GetOwnedBall());

		// Staying in a goal's trigger scales the ball's velocity: 1 becomes 0.68 after one stay
		// step.
		balls[2].GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
		Engine.KeepTouching(balls[2].GetComponent<Collider>(), Goal(1));
		Assert.Equal(new Vector3(0.68f, 0, 0), balls[2].GetComponent<Rigidbody>().velocity);
		// The bonus sound plays at once, but the win panel waits. Escape and then the pause button
		// leave no panel. After their 0.2 s and the further 0.4 s, shengli shows 0.6 s after the
		// entry, stopping both time and the timer.
		Touch(balls[0], Goal(0));
		Assert.Equal(new[] { "bonus!" }, Played());
		Escape();
		Click("button");
		Assert.Null(Shown("panel"));
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.4f);
		Assert.Equal("shengli", Shown("panel"));
		Assert.Equal(0, Time.timeScale);
		float time = Elapsed();
		Engine.Run(1);
		Assert.Equal(time, Elapsed());
	}

	/// <summary>
	/// SoundOn 1 means off, as the menu toggle stores it. The last level's win shows PassAll
	/// instead of shengli.
	/// </summary>
	[Fact]
	public void TheLastLevelShowsPassAllAndNoSoundPlaysWithSoundOff() {
		PlayerPrefs.SetInt("SoundOn", 1);
		Load("BLMain60");
		Win();
		Assert.Equal("PassAll", Shown("panel"));
		Assert.Empty(Played());
	}

	[Fact]
	public void HolesHoldBallsAndZonesPushOrPull() {
		PlayLevel();
		GameObject[] balls = Balls();
		Touch(balls[0], Zone("dong"));
		Assert.True(balls[0].GetComponent<Collider>().isTrigger);
		Assert.Null(balls[0].GetComponent<FixedBall>());
		Assert.Equal(Zone("dong").transform.position, balls[0].transform.position);

		foreach (string zone in new[] { "chili", "xili" }) {
			Rigidbody body = balls[1].GetComponent<Rigidbody>();
			body.velocity = Vector3.zero;
			Touch(balls[1], Zone(zone));
			// Each enter or stay step adds 0.32 times the offset from the zone's centre, outward
			// for chili and inward for xili, so enter plus one stay doubles the push.
			Vector3 push = (balls[1].transform.position - Zone(zone).transform.position) * (0.32f * (zone == "chili" ? 1 : -1));
			Near(push, body.velocity);
			Engine.KeepTouching(balls[1].GetComponent<Collider>(), Zone(zone));
			Near(push * 2, body.velocity);
		}
	}

	/// <summary>
	/// Every frame, the goal's scale stays between 0.2 and 0.3, and the xili marker's scale is five
	/// times the goal's.
	/// </summary>
	[Fact]
	public void GoalsAndZoneMarkersPulseAndSpin() {
		PlayLevel();
		float[] goal = new float[200], zone = new float[200];
		Quaternion turned = Goal(0).transform.rotation;
		for (int i = 0; i < 200; i++) {
			Engine.Frame();
			goal[i] = Goal(0).transform.localScale.x;
			zone[i] = Zone("xili").transform.localScale.x;
		}
		Assert.Equal(0.2f, goal.Min(), 3);
		Assert.Equal(0.3f, goal.Max(), 3);
		Assert.All(Enumerable.Range(0, 200), i => Assert.Equal(goal[i] * 5, zone[i], 4));
		Assert.NotEqual(turned, Goal(0).transform.rotation);
	}

	/// <summary>
	/// One lost ball is allowed. The second loss plays loose_level and disables the pause button at
	/// once. The shibai panel is still absent at 0.4 s and shows 0.6 s after the touch, stopping
	/// time.
	/// </summary>
	[Fact]
	public void LosingASecondBallFails() {
		PlayLevel();
		Collider bounds = Get<Collider>("Bounds");
		Touch(Balls()[0], bounds);
		Engine.Run(1);
		Assert.Equal(2, Balls().Length);
		Assert.Null(Shown("panel"));
		Touch(Balls()[0], bounds);
		Assert.Equal(new[] { "loose_level" }, Played());
		Assert.False(Get<UIStateToggleBtn>("button").controlIsEnabled);
		Engine.Run(0.4f);
		Assert.Null(Shown("panel"));
		Engine.Run(0.2f);
		Assert.Equal("shibai", Shown("panel"));
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// A ball at height 3 is set back to 0.6, while one at 0.55 is left alone. On a tilted board
	/// the 0.6 is measured along the board's up vector.
	/// </summary>
	[Fact]
	public void AFloatingBallIsPutBackOnTheBoard() {
		PlayLevel();
		GameObject[] balls = Balls();
		balls[2].transform.position = new Vector3(1, 0.55f, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(1, 0.55f, 0), balls[2].transform.position);
		balls[2].transform.position = new Vector3(1, 3, 0);
		Engine.Frame();
		Near(new Vector3(1, 0.6f, 0), balls[2].transform.position);

		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Run(2);
		balls[2].transform.position = new Vector3(1, 3, 0);
		Engine.Frame();
		Assert.Equal(0.6f, Vector3Dot(balls[2].transform.position, Board().up), 3);
	}

	static float Vector3Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

	/// <summary>
	/// Three pause and resume pairs are tried: Escape twice, the toggle twice, and an app pause
	/// ended by jixu. Each pause shows zanting, stops time and freezes the Time text at Clock of
	/// the timer. Each resume leaves the toggle in its zanting state.
	/// </summary>
	[Fact]
	public void EscapeTheButtonAndAnAppPausePauseAndResume() {
		PlayLevel();
		UIStateToggleBtn button = Get<UIStateToggleBtn>("button");
		var ways = new (System.Action pause, System.Action resume)[] {
			(Escape, Escape), (() => Click("button"), () => Click("button")), (() => Engine.Pause(true), () => Click("panel/zanting/jixu")) };
		foreach (var way in ways) {
			way.pause();
			Assert.Equal("zanting", Shown("panel"));
			Assert.Equal(0, Time.timeScale);
			float time = Elapsed();
			Assert.Equal(Clock(time), Get<SpriteText>("Time").Text);
			Engine.Run(1);
			Assert.Equal(time, Elapsed());
			way.resume();
			Assert.Null(Shown("panel"));
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("zanting", button.StateName);
			Assert.True(Elapsed() > time);
		}
	}

	/// <summary>
	/// Each candan button opens queren. Its fou returns to the panel it came from, and its shi
	/// loads Menu. Quitting after the last level's win stores a time for Level60, while quitting
	/// after a fail stores none for Level2.
	/// </summary>
	[Fact]
	public void QuitConfirmationReturnsToThePanelItCameFrom() {
		PlayLevel();
		Escape();
		Click("panel/zanting/candan");
		Assert.Equal("queren", Shown("panel"));
		Click("panel/queren/fou");
		Assert.Equal("zanting", Shown("panel"));
		Click("panel/zanting/jixu");
		Win();
		Click("panel/shengli/candan");
		Click("panel/queren/fou");
		Assert.Equal("shengli", Shown("panel"));

		Load("BLMain60");
		Win();
		Click("panel/PassAll/candan");
		Click("panel/queren/fou");
		Assert.Equal("PassAll", Shown("panel"));
		Click("panel/PassAll/candan");
		Click("panel/queren/shi");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotEqual(0, PlayerPrefs.GetFloat("Level60"));

		Load("BLMain2");
		Fail();
		Click("panel/shibai/candan");
		Click("panel/queren/fou");
		Assert.Equal("shibai", Shown("panel"));
		Click("panel/shibai/candan");
		Click("panel/queren/shi");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetFloat("Level2"));
	}

	/// <summary>
	/// The loading picture shows, and the level's Camera is gone, right after the clicks; two
	/// frames later the new scene is in.
	/// </summary>
	static void Leave(string level, params string[] buttons) {
		GameObject loading = GameObject.Find("FXSOUND").transform.GetChild(0).gameObject;
		foreach (string button in buttons) Get<UIButton>(button).Click();
		Assert.True(loading.active);
		Assert.Null(GameObject.Find("Camera"));
		Engine.Frame();
		Engine.Frame();
		Assert.False(loading.active);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void EachLoadShowsTheLoadingPictureUntilTheNextSceneStarts() {
		PlayLevel();
		Engine.Run(1);
		Escape();
		Leave("BLMain1", "panel/zanting/chongxin");
		Assert.InRange(Elapsed(), 0, 0.1f);
		Fail();
		Leave("BLMain1", "panel/shibai/chongxin");
		Assert.Equal(3, Balls().Length);
		Win();
		Leave("BLMain2", "panel/shengli/xiaYiGuan");
		Escape();
		Leave("Menu", "panel/zanting/candan", "panel/queren/shi");
	}

	[Fact]
	public void NextLevelDoesNothingOnTheLastLevel() {
		Load("BLMain60");
		Win();
		Click("panel/shengli/xiaYiGuan");
		Assert.Equal("BLMain60", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetFloat("Level60"));
	}

	/// <summary>
	/// A run of 1.5 s to 2 s beats the stored 100 s; the range allows for the 0.1 s after the last
	/// menu click. The second run waits 2 s and is slower, so it changes neither the stored time
	/// nor the button text.
	/// </summary>
	[Fact]
	public void TheTimerRunsWithTheGameAndTheBestTimeIsKept() {
		PlayerPrefs.SetFloat("Level1", 100);
		PlayLevel();
		Assert.Equal("1", GameObject.Find("LevelText").GetComponent<SpriteText>().Text);
		Engine.Run(1.5f);
		float time = Elapsed();
		Assert.InRange(time, 1.5f, 2);
		Assert.Equal(Clock(time), Get<SpriteText>("LiveTime").Text);
		Win();
		time = Elapsed();
		Click("panel/shengli/candan");
		Click("panel/queren/shi");
		Assert.Equal(time, PlayerPrefs.GetFloat("Level1"));

		Click("Panel/Menu/Start");
		Click("Level1");
		Click("Panel/Start/kaishiyouxi");
		Click("Panel/FangShi/zhongLi");
		Engine.Run(2);
		Win();
		Click("panel/shengli/candan");
		Click("panel/queren/shi");
		Assert.Equal(time, PlayerPrefs.GetFloat("Level1"));
		Assert.Equal(Clock(time), Get<UIButton>("Level1").Text);
	}

	[Fact]
	public void TheLoadingPictureCoversTheScreen() {
		Engine.Frame();
		Assert.Equal(new Rect(-240, -160, 480, 320), Get<GUITexture>("FXSOUND/Loading").pixelInset);
	}
}
