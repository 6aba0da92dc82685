// Plays the Unity engine's part for one scene: builds it from the game's scripts, starts each one,
// then runs one frame for each "x y" joystick position read from standard input.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Engine {
	public static void Main (string[] args){
		GameObject scene = new GameObject();
		scene.AddComponent<Animation>();
		characterAnimationBattle battle = scene.AddComponent<characterAnimationBattle>();
		battle.JoystickScript = scene.AddComponent<Joystick>();
		MonoBehaviour[] links = {
			scene.AddComponent<linkBanner001>(), scene.AddComponent<linkBanner002>(),
			scene.AddComponent<linkBanner003>(), scene.AddComponent<linkBanner004>(),
			scene.AddComponent<linkBanner005>(), scene.AddComponent<linkBanner006>(),
			scene.AddComponent<linkTo_ad_us>(), scene.AddComponent<linkFullGame>()
		};
		foreach (MonoBehaviour link in links) {
			Start(link, args.Length > 0 ? args[0] : null);
		}
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] axes = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			battle.JoystickScript.position = new Vector2(float.Parse(axes[0], CultureInfo.InvariantCulture), float.Parse(axes[1], CultureInfo.InvariantCulture));
			battle.Update();
		}
	}
	
	// Points a script's url, if it has one, at baseAddress (when given), keeping the url's file
	// name, as a scene's saved field value would; then calls Start and steps its coroutine to the end.
	public static void Start (MonoBehaviour script, string baseAddress){
		FieldInfo url = script.GetType().GetField("url");
		if (url != null && baseAddress != null) {
			string own = (string)url.GetValue(script);
			url.SetValue(script, new Uri(new Uri(baseAddress), own.Substring(own.LastIndexOf('/') + 1)).AbsoluteUri);
		}
		IEnumerator routine = script.GetType().GetMethod("Start").Invoke(script, null) as IEnumerator;
		while (routine != null && routine.MoveNext()) {
		}
	}
}
