/*
 * Records the tagged ball's position and this object's rotation into curves every frame while
 * isMovie is false, and replays them as legacy Animation clips while it is true. Update adds one
 * key per curve per frame and reassigns the curves to two temporary clips. The on-screen button
 * swaps those clips into the Animation components under names built from the loaded level's name,
 * then flips isMovie. Update reads the scene clip by that name every frame, so it must exist.
 */
using UnityEngine;

public class NewScenesController : MonoBehaviour {

	GameObject ball;
	AnimationClip ballTempAnimation;
	AnimationClip scenesTempAnimation;

	AnimationCurve ballPositionCurveX = new AnimationCurve();
	AnimationCurve ballPositionCurveY = new AnimationCurve();
	AnimationCurve ballPositionCurveZ = new AnimationCurve();

	AnimationCurve scenesRotationX = new AnimationCurve();
	AnimationCurve scenesRotationY = new AnimationCurve();
	AnimationCurve scenesRotationZ = new AnimationCurve();
	AnimationCurve scenesRotationW = new AnimationCurve();


	/// <summary>
	/// Static, so the mode carries over between instances and level loads; Start plays the clips
	/// right away when it is already set.
	/// </summary>
	public static bool isMovie = false;
	void Start () {




		ball = GameObject.FindWithTag("ball");
		ballTempAnimation = new AnimationClip();
		scenesTempAnimation = new AnimationClip();
		if(isMovie)
		{
			ball.animation.Play(Application.loadedLevelName+"Animation");
			this.animation.Play(Application.loadedLevelName+"AnimationScenes");

		}
	}

	public AnimationClip ac;
	public AnimationClip ac1;


	// Update is called once per frame
	void Update () {
		if(!isMovie)
		{
		


			// Key time is the clip's current length plus this frame's delta, so times accumulate,
			// e.g. 0.02 then 0.04 at a steady 0.02 s step.
			ballPositionCurveX.AddKey(ballTempAnimation.length+Time.deltaTime, ball.transform.position.x);
			ballPositionCurveY.AddKey(ballTempAnimation.length+Time.deltaTime, ball.transform.position.y);
			ballPositionCurveZ.AddKey(ballTempAnimation.length+Time.deltaTime, ball.transform.position.z);

			scenesRotationX.AddKey(scenesTempAnimation.length+Time.deltaTime,this.transform.rotation.x);
			scenesRotationY.AddKey(scenesTempAnimation.length+Time.deltaTime,this.transform.rotation.y);
			scenesRotationZ.AddKey(scenesTempAnimation.length+Time.deltaTime,this.transform.rotation.z);
			scenesRotationW.AddKey(scenesTempAnimation.length+Time.deltaTime,this.transform.rotation.w);

			ballTempAnimation.SetCurve(string.Empty,typeof(Transform),"localPosition.x",ballPositionCurveX);
			ballTempAnimation.SetCurve(string.Empty,typeof(Transform),"localPosition.y",ballPositionCurveY);
			ballTempAnimation.SetCurve(string.Empty,typeof(Transform),"localPosition.z",ballPositionCurveZ);

			scenesTempAnimation.SetCurve(string.Empty,typeof(Transform),"localRotation.x",scenesRotationX);
			scenesTempAnimation.SetCurve(string.Empty,typeof(Transform),"localRotation.y",scenesRotationY);
			scenesTempAnimation.SetCurve(string.Empty,typeof(Transform),"localRotation.z",scenesRotationZ);
			scenesTempAnimation.SetCurve(string.Empty,typeof(Transform),"localRotation.w",scenesRotationW);

		}else
		
		if(!this.animation.isPlaying)
		{


			// Restarts both clips once the scene clip stops, so playback loops.
			ball.animation.Play(Application.loadedLevelName+"Animation");
			this.animation.Play(Application.loadedLevelName+"AnimationScenes");


		}
		print (this.animation[Application.loadedLevelName+"AnimationScenes"].length);

	}

	void OnGUI()
	{
		if(GUI.Button(new Rect(0,0,100,100),"asdsadasd"))
		{

			// The recorded clips replace the named ones only when the current scene clip is
			// exactly 1 second long; otherwise the button just flips the mode.
			if(this.animation[Application.loadedLevelName+"AnimationScenes"].length==1)
			{
				ball.animation.RemoveClip(Application.loadedLevelName+"Animation");
				ball.animation.AddClip(ballTempAnimation,Application.loadedLevelName+"Animation");

				this.animation.RemoveClip(Application.loadedLevelName+"AnimationScenes");
				this.animation.AddClip(scenesTempAnimation,Application.loadedLevelName+"AnimationScenes");
			}


			isMovie = !isMovie;

		}
	}
}
