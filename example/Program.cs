// Does Unity's part: builds the level-select scene, calls ButtonCanvas's Start, passes on typed lines.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	public static void Main(string[] args) {
		// With exactly two arguments they set the saved key count and openLevel; otherwise
		// PlayerPrefs keeps what it already holds.
		if (args.Length == 2) {
			PlayerPrefs.SetInt("key", int.Parse(args[0]));
			PlayerPrefs.SetInt("openLevel", int.Parse(args[1]));
		}
		GameObject buyOrStartLevel = new("BuyOrStartLevel");
		Image image = buyOrStartLevel.AddComponent<Image>();
		Button button = buyOrStartLevel.AddComponent<Button>();
		GameObject canvasObject = new("ButtonCanvas");
		ButtonCanvas canvas = canvasObject.AddComponent<ButtonCanvas>();
		Text keys = canvasObject.AddComponent<Text>();
		canvas.keyScore = canvasObject;
		canvas.spriteStartButton = new() { name = "start" };
		canvas.spriteBuyButton = new() { name = "buy" };
		canvas.door = new();
		Sprite open = new() { name = "open" }, closed = new() { name = "closed" };
		// Three doors for levels 1 to 3 share one pair of sprites, each with its own Image so its
		// sprite is reported separately.
		for (int level = 1; level <= 3; level++) {
			GameObject doorObject = new("Door");
			Door door = doorObject.AddComponent<Door>();
			door.level = level;
			door.image = doorObject.AddComponent<Image>();
			door.spriteOpenDoor = open;
			door.spriteCloseDoor = closed;
			canvas.door.Add(doorObject);
		}
		// Start is non-public, so it is reached by reflection, only once every field and door
		// above is set.
		typeof(ButtonCanvas).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, null);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			// A line missing a word or holding a bad boolean or integer throws and ends the run.
			if (words[0] == "ShowButton") {
				canvas.ShowButton(bool.Parse(words[1]), bool.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4]));
			} else if (line == "click" && button.enabled) {
				button.onClick.Invoke();
			}
			// Doors show - until their sprite is set.
			Console.WriteLine("button: " + (image.enabled ? image.sprite.name : "hidden") + ", keys: " + keys.text
				+ ", doors: " + string.Join(" ", canvas.door.ConvertAll(o => o.GetComponentInChildren<Image>().sprite?.name ?? "-")));
		}
	}
}
