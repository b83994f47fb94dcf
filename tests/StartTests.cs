/*
 * Checks that the inherited Menu step loads the Menu level, leaves FXSOUND's first child inactive
 * and sets the played flag.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play {
	[Fact]
	public void StartUpReachesTheMenu() {
		// Cleared first so the last assertion proves Menu sets it, not an earlier test.
		YeahYooControl.played = false;
		Menu();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Menu", Shown("Panel"));
		Assert.False(GameObject.Find("FXSOUND").transform.GetChild(0).gameObject.active);
		Assert.True(YeahYooControl.played);
	}
}
