// Stand-in for the EZ GUI library: UIButton, UIStateToggleBtn, UIPanelManager and SpriteText, with
// only the members that the game's scripts call. A host's Click() stands for a tap on a control.
using System;
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text;
}

public class UIButton : MonoBehaviour {
	public string Text;
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;
	/// <summary>Scene data: the panel that a click brings in through the UIPanelManager above.</summary>
	public string panel;

	public void Click() {
		if (!controlIsEnabled || !gameObject.activeInHierarchy) return;
		if (panel != null) UIPanelManager.Above(transform).BringIn(panel);
		if (scriptWithMethodToInvoke != null) scriptWithMethodToInvoke.gameObject.SendMessage(methodToInvoke);
	}
}

public class UIStateToggleBtn : MonoBehaviour {
	public string[] states;
	int state;
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;

	public string StateName { get { return states[state]; } }

	public void SetToggleState(int s) { state = s; }
	public void SetToggleState(string stateName) { state = Array.IndexOf(states, stateName); }

	/// <summary>Moves to the next state, then calls the method.</summary>
	public void Click() {
		if (!controlIsEnabled || !gameObject.activeInHierarchy) return;
		state = (state + 1) % states.Length;
		if (scriptWithMethodToInvoke != null) scriptWithMethodToInvoke.gameObject.SendMessage(methodToInvoke);
	}
}

/// <summary>Its child objects are its panels, found by name when called; one is shown at a time.</summary>
public class UIPanelManager : MonoBehaviour {
	public enum MENU_DIRECTION { Forwards, Backwards }

	/// <summary>The name of the panel shown, or null.</summary>
	public string CurrentPanel;

	public void BringIn(string panelName, MENU_DIRECTION direction = MENU_DIRECTION.Forwards) {
		for (int i = 0; i < transform.childCount; i++) {
			if (transform.GetChild(i).name == panelName) CurrentPanel = panelName;
		}
	}

	public void Dismiss(MENU_DIRECTION direction = MENU_DIRECTION.Forwards) {
		CurrentPanel = null;
	}

	internal static UIPanelManager Above(Transform t) {
		for (; t != null; t = t.parent) {
			if (t.GetComponent<UIPanelManager>() != null) return t.GetComponent<UIPanelManager>();
		}
		return null;
	}
}
