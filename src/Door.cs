/*
 * Shows a door as open when its level is at most the saved openLevel, else closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Door : MonoBehaviour {

	public int level;
	public Image image;
	public Sprite spriteOpenDoor;
	public Sprite spriteCloseDoor;

	public void WhatImageNow() {
		image.sprite = level <= PlayerPrefs.GetInt ("openLevel") ? spriteOpenDoor : spriteCloseDoor;
	}
}
