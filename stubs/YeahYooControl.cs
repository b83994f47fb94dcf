// Stand-in for the intro-movie and ad service: nothing is shown; PlayMovie logs that the movie played.
using UnityEngine;

public class YeahYooControl {
	public static bool played;

	public static void PlayMovie() {
		played = true;
		MonoBehaviour.print("intro movie played");
	}
}
