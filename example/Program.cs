// The host's part, which the Unity editor and player do for the scripts: it builds the two scenes
// in code as the editor would have wired them, runs frames from typed commands and prints what the
// host would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	static void Main () {
		Console.SetError(Console.Out);
		Start();
		for (string line; (line = Console.ReadLine()) != null; )
			if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine("Can't read: " + line);
	}

	// The screen, the build settings' scenes, and the first scene.
	public static void Start () {
		Screen.width = 1920;
		Screen.height = 1080;
		Time.deltaTime = 1 / 60f;
		Engine.scenes["menu"] = BuildMenu;
		Engine.scenes["3-productviewer"] = BuildViewer;
		Engine.Load("menu");
	}

	static void BuildMenu () {
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		Add<Menu>(camera);
	}

	static void BuildViewer () {
		GameObject product = new GameObject("Product");
		product.AddComponent<Animator>();
		product.AddComponent<SphereCollider>().radius = 1.5f;
		Add<Button>(product);

		GameObject lid = new GameObject("Toplid");
		lid.AddComponent<Animation>();
		lid.AddComponent<cleanclose>();

		GameObject narration = new GameObject("Narration");
		narration.AddComponent<AudioSource>();

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -5);
		camera.AddComponent<Camera>();
		UI ui = Add<UI>(camera);
		ui.Obj = product;
		ui.Obj2 = narration;
		ui.Toplid = lid;
		ui.close.AddEvent(new AnimationEvent { functionName = "cleanclosed" });
		// The viewer opens in guided mode, so touch viewing starts off.
		Touchnew mouse = Add<Touchnew>(camera);
		mouse.obj = product;
		mouse.enabled = false;
		Add<Touchnew1>(camera).obj = product;
		Add<TouchInput>(camera).touchInputMask = -1;
	}

	// Adds a script whose art fields hold blank placeholders named after the fields.
	static T Add<T> (GameObject owner) where T : Component, new() {
		T script = owner.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D(1, 1) { name = field.Name });
			if (field.FieldType == typeof(AnimationClip)) field.SetValue(script, new AnimationClip { name = field.Name });
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
		}
		return script;
	}

	// One typed command: sets the input of a frame and runs it; false when the line can't be read.
	static bool Command (string[] words) {
		if (words.Length == 0) return false;
		bool touch = words[0] == "touch";
		TouchPhase phase = TouchPhase.Began;
		if (touch && (words.Length < 2 || !Enum.TryParse(words[1], true, out phase))) return false;
		List<float> n = new List<float>();
		foreach (string word in words.Skip(touch ? 2 : 1)) {
			float value;
			if (!float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return false;
			n.Add(value);
		}
		int frames = 1;
		switch (words[0] + " " + n.Count) {
		case "click 2":
			GUI.click = new Vector2(n[0], n[1]);
			break;
		case "drag 2":
			Input.mouseButton = true;
			Input.axes["Mouse X"] = n[0];
			Input.axes["Mouse Y"] = n[1];
			break;
		case "touch 2":
		case "touch 4":
			Input.touches = new[] { new Touch { phase = phase, position = new Vector2(n[0], n[1]), deltaPosition = n.Count == 4 ? new Vector2(n[2], n[3]) : new Vector2() } };
			break;
		case "wait 1":
			frames = (int)n[0];
			break;
		case "show 0":
			Show();
			return true;
		default:
			return false;
		}
		for (int i = 0; i < frames; i++) Engine.Frame();
		return true;
	}

	// The last frame's draws in order, then each object with its rotation and its components.
	static void Show () {
		foreach (var draw in GUI.drawn)
			Console.WriteLine("  " + draw.name + " " + draw.rect);
		foreach (GameObject o in Engine.objects)
			Console.WriteLine(o.name + " " + o.transform.eulerAngles + ": " + string.Join(", ", o.components.Select(c => c.GetType().Name + (c is Behaviour b && !b.enabled ? " (disabled)" : ""))));
	}
}
