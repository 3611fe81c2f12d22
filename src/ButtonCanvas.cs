/*
 * Drives one shared button that either starts an unlocked level or spends saved keys to unlock the
 * next one. Start finds the button, hides it and reads the "openLevel" and "key" counts from
 * PlayerPrefs. ShowButton reveals it and has ActiveButton pick the sprite and rebind the click. A
 * purchase saves both counts and asks every listed door to redraw.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ButtonCanvas : MonoBehaviour {

	public GameObject buyOrStartLevel;
	public bool flag = true;
	public int myPointForBuy;
	public int levelOpen;
	public GameObject keyScore;
	public Sprite spriteStartButton;
	public Sprite spriteBuyButton;
	public List<GameObject> door;

	void Start () {
		buyOrStartLevel = GameObject.Find("BuyOrStartLevel");
		buyOrStartLevel.GetComponentInChildren<Image>().enabled = false;
		buyOrStartLevel.GetComponentInChildren<Button>().enabled = false;

		levelOpen = PlayerPrefs.GetInt ("openLevel");
		myPointForBuy = PlayerPrefs.GetInt ("key");
		// A stored 0, which is also what GetInt returns for a missing key, is treated as level 1
		// being open.
		if(levelOpen == 0) {
			levelOpen = 1;
		}
	}

	public void ShowButton(bool showButton, bool openLevel, int scoreForOpen, int level) {
		if(showButton) {
			buyOrStartLevel.GetComponentInChildren<Image>().enabled = true;
			buyOrStartLevel.GetComponentInChildren<Button>().enabled = true;
			ActiveButton( openLevel, scoreForOpen,  level);
		} else {
			buyOrStartLevel.GetComponentInChildren<Image>().enabled = false;
			buyOrStartLevel.GetComponentInChildren<Button>().enabled = false;
		}
	}

	public void ActiveButton( bool openLevel, int scoreForOpen, int level) {
		if (openLevel) {
			Debug.Log ("1");
			buyOrStartLevel.GetComponentInChildren<Image> ().sprite = spriteStartButton;
			// Clearing first stops repeated calls from stacking handlers, so a click runs only the
			// latest action.
			buyOrStartLevel.GetComponentInChildren<Button> ().onClick.RemoveAllListeners ();
			buyOrStartLevel.GetComponentInChildren<Button> ().onClick.AddListener (delegate{StartLevel(level);});
		} else {
			buyOrStartLevel.GetComponentInChildren<Image> ().sprite = spriteBuyButton;
			buyOrStartLevel.GetComponentInChildren<Button> ().onClick.RemoveAllListeners ();
			buyOrStartLevel.GetComponentInChildren<Button> ().onClick.AddListener (delegate{BuyLevel(scoreForOpen);});
		}
	}

	public void StartLevel(int level) {
		Application.LoadLevel (level);
	}

	public void BuyLevel(int scoreForOpen) {
		// With 5 keys and a cost of 3, the balance becomes 2 and openLevel rises by one; with 2
		// keys nothing changes.
		if (myPointForBuy >= scoreForOpen) {
			myPointForBuy -= scoreForOpen;
			PlayerPrefs.SetInt ("key", myPointForBuy);
			PlayerPrefs.SetInt ("openLevel", levelOpen + 1);
			levelOpen = PlayerPrefs.GetInt ("openLevel");
			keyScore.GetComponentInChildren<Text>().text = myPointForBuy.ToString ();
			flag = true;
			Refresh();
		} else {
			Debug.Log("Haven't Many");
		}
	}
	public void Refresh() {
		for (int i = 0; i < door.Count; i++) {
			door[i].GetComponentInChildren<Door>().WhatImageNow();
		}
	}
}
