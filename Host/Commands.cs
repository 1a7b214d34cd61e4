// The typed commands: each acts on the current scene, then frames run for the time it takes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each Run call carries out one command on the scene through Engine, Input and GUI, then writes
/// either one result line starting with "&gt; " or one line starting with "error: ".
/// </summary>
public class Commands
{
	readonly TextWriter output;
	public Commands(TextWriter output) { this.output = output; }

	/// <summary>
	/// Needs at least one entry in Engine.SceneNames; the first entry is the starting scene.
	/// </summary>
	public void Start()
	{
		Engine.LoadScene(Engine.SceneNames[0]);
		output.WriteLine("loaded " + Application.loadedLevelName);
	}

	/// <summary>
	/// Runs seconds / FrameTime frames, rounded to even on a tie and never fewer than one. If
	/// FrameTime were 0.02, then 0.2 s would give 10 frames, while 0.01 s would give 0.5, which
	/// rounds to 0, so 1 frame runs.
	/// </summary>
	public static void Frames(float seconds)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); i++) Engine.Frame();
	}

	/// <summary>Runs one command line; false on "quit".</summary>
	public bool Run(string line)
	{
		// An empty or blank line does nothing and keeps the loop going.
		List<string> words = Split(line);
		if (words.Count == 0) return true;
		// A missing name becomes an empty string, and rest is every word from the third on, joined
		// by single spaces. So "select PopupListCamera Chase Cam" sets the selection "Chase Cam".
		string verb = words[0], name = words.Count > 1 ? words[1] : "", rest = string.Join(" ", words.Skip(2));
		// Only format and argument errors, such as an unknown key name or a bad number, become
		// error lines; any other exception leaves Run for the caller.
		try
		{
			switch (verb)
			{
				case "quit": return false;
				case "click": Touch(name, c => c.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver), "clicked"); break;
				case "press": Touch(name, c => c.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver), "pressed"); break;
				case "release": Touch(name, c => c.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver), "released"); break;
				// The key is held for exactly one frame and released in the next.
				case "key": Input.Press(Key(name)); Engine.Frame(); Input.Release(Key(name)); Engine.Frame(); Done("key " + name); break;
				// The key stays held across later commands until "up" releases it.
				case "hold": Input.Press(Key(name)); Engine.Frame(); Done("holding " + name); break;
				case "up": Input.Release(Key(name)); Engine.Frame(); Done("released " + name); break;
				// The axis keeps its value until another "axis" command changes it; a rest that is
				// not a number is reported as a format error.
				case "axis": Input.Axes[name] = float.Parse(rest, CultureInfo.InvariantCulture); Engine.Frame(); Done("axis " + name + " = " + rest); break;
				case "select":
					GameObject list = Find(name);
					if (list == null) break;
					if (!(list.GetComponent<UIPopupList>() is UIPopupList popup)) { output.WriteLine("error: " + name + " has no popup list"); break; }
					popup.selection = rest;
					Frames(0.2f);
					Done("selected " + rest);
					break;
				case "type":
					UIInput input = Find(name)?.GetComponent<UIInput>();
					if (input == null) break;
					input.text = rest;
					input.Submit();
					Engine.Frame();
					Done("typed '" + rest + "' into " + name);
					break;
				// Every word after the verb forms the caption, so it needs no quotes. The result
				// line is written before the following frame runs, so its t is the time before
				// that frame.
				case "gui": GUI.PendingClick = string.Join(" ", words.Skip(1)); Done("gui button " + GUI.PendingClick); Engine.Frame(); break;
				case "move":
					GameObject what = Find(name), where = Find(rest);
					if (what == null || where == null) break;
					// Only the position is copied, not the rotation; 0.1 s of frames then run with
					// the object at its new place.
					what.transform.position = where.transform.position;
					Frames(0.1f);
					Done("moved " + name + " to " + rest);
					break;
				// With no argument, the empty name fails to parse and is reported as an error.
				case "wait": Frames(float.Parse(name, CultureInfo.InvariantCulture)); Done("waited " + name + " s"); break;
				case "load": Application.LoadLevel(name); Engine.Frame(); Done("scene " + Application.loadedLevelName); break;
				case "show": Show(); break;
				case "prefs": foreach (var p in PlayerPrefs.Values) output.WriteLine("  " + p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture)); break;
				default: output.WriteLine("error: unknown command " + verb); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			output.WriteLine("error: " + e.Message);
		}
		return true;
	}

	/// <summary>
	/// The time is Time.time with two decimals and a dot as the separator in every culture.
	/// </summary>
	void Done(string what) { output.WriteLine("> " + what + " (t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + ")"); }

	/// <summary>
	/// The error line is written here, so callers only need to stop.
	/// </summary>
	GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) output.WriteLine("error: no object " + name);
		return go;
	}

	/// <summary>
	/// Matching ignores case, so "space" and "Space" give the same key; an unknown name throws
	/// ArgumentException, which Run reports.
	/// </summary>
	static KeyCode Key(string name) { return Enum.Parse<KeyCode>(name, true); }

	/// <summary>A click or press reaches an object only while its BoxCollider is enabled.</summary>
	void Touch(string name, Action<GameObject> send, string what)
	{
		GameObject go = Find(name);
		if (go == null) return;
		BoxCollider box = go.GetComponent<BoxCollider>();
		// A failed touch still runs one frame, so time moves on just as it would for a successful
		// one.
		if (box == null || !box.enabled) { output.WriteLine("error: " + name + " is not clickable"); Engine.Frame(); return; }
		send(go);
		Engine.Frame();
		Done(what + " " + name);
	}

	/// <summary>The scene's name, its enabled panels, the widgets they show, the active cameras and what the GUI drew.</summary>
	void Show()
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		// Inactive objects appear in none of the lists below.
		var live = Engine.Scene.Where(g => g.activeInHierarchy).ToList();
		// A panel is listed only when it and every panel above it are enabled.
		output.WriteLine("  panels: " + string.Join(", ", live.Where(g => g.GetComponent<UIPanel>() != null && Shown(g)).Select(g => g.name)));
		foreach (var go in live.Where(Shown))
		{
			// A button's Label and Background children are reported on the button's own line and
			// are not listed again.
			if (IsButtonPart(go)) continue;
			BoxCollider box = go.GetComponent<BoxCollider>();
			if (box != null && go.transform.Find("Label") != null)
			{
				UILabel text = go.transform.Find("Label").GetComponent<UILabel>();
				UISprite art = go.transform.Find("Background").GetComponent<UISprite>();
				// "(off)" marks a disabled collider; the caption, and the sprite name in brackets,
				// show only while their components are enabled.
				output.WriteLine("  button " + go.name + (box.enabled ? "" : " (off)") + ": " + (text.enabled ? text.text : "") + (art.enabled ? " [" + art.spriteName + "]" : ""));
			}
			foreach (UILabel label in go.GetComponents<UILabel>().Where(l => l.enabled)) output.WriteLine("  label " + go.name + ": " + label.text);
			foreach (UISprite sprite in go.GetComponents<UISprite>().Where(s => s.enabled)) output.WriteLine("  sprite " + go.name + ": " + sprite.spriteName);
			foreach (UISlider bar in go.GetComponents<UISlider>()) output.WriteLine("  bar " + go.name + ": " + bar.sliderValue.ToString("0.00", CultureInfo.InvariantCulture));
			foreach (UIAnchor anchor in go.GetComponents<UIAnchor>())
				output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  anchor {0}: {1:0.##}, {2:0.##}", go.name, anchor.relativeOffset.x, anchor.relativeOffset.y));
			foreach (GUIText text in go.GetComponents<GUIText>().Where(t => t.enabled)) output.WriteLine("  text " + go.name + ": " + text.text);
		}
		// Lists only playing sources, and marks any that is muted or at volume 0.
		WriteNames("sounds", live.SelectMany(g => g.GetComponents<AudioSource>().Where(a => a.isPlaying).Select(a => g.name + (a.mute || a.volume == 0 ? " (muted)" : ""))));
		WriteNames("on", live.Where(g => g.GetComponents<Light>().Any(l => l.enabled) || g.GetComponents<Renderer>().Any(r => r.enabled)
			|| g.GetComponents<Projector>().Any(p => p.enabled) || g.GetComponents<ParticleEmitter>().Any(p => p.emit)).Select(g => g.name));
		if (GameObject.Find("Player")?.GetComponent<CarControl>() is CarControl car)
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  player: motor {0:0.##} steer {1:0.##} handbrake {2:0.##} motorMax {3:0.##} at {4}",
				car.motorInput, car.steerInput, car.handbrakeInput, car.motorMax, car.transform.position));
		if (GameObject.Find("LevelManager")?.GetComponent<LevelManager>() is LevelManager race)
		{
			StatusManager status = race.GetComponent<StatusManager>();
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  race: time {0} lap {1} position {2} health {3:0.#} nitro {4:0.#}{5}",
				race.timeString, race.currentLap, race.position, status.health, status.nitro, status.isBoosting ? " boosting" : ""));
		}
		output.WriteLine("  cameras: " + string.Join(", ", live.Where(g => g.GetComponent<Camera>() is Camera c && c.enabled).Select(g => g.name)));
		foreach (string drawn in GUI.Drawn) output.WriteLine("  gui: " + drawn);
		// Empty or destroyed screen slots are left out, because a destroyed Unity object reads as
		// false.
		if (GameObject.Find("ZenreRaSDK_MANAGER")?.GetComponent<ZenreRaSDK.ZenreRaManager>() is ZenreRaSDK.ZenreRaManager ads)
			output.WriteLine("  ads: product " + ads.productID + ", camera " + (ads.cam ? ads.cam.name : "none") + ", screens " + string.Join(", ", ads.screens.Where(s => s).Select(s => s.name)));
	}

	/// <summary>One line of names, left out when there are none.</summary>
	void WriteNames(string what, IEnumerable<string> names)
	{
		// names is enumerated twice, so a lazy query behind it runs twice.
		if (names.Any()) output.WriteLine("  " + what + ": " + string.Join(", ", names));
	}

	static bool IsButtonPart(GameObject go)
	{
		return (go.name == "Label" || go.name == "Background") && go.transform.parent?.gameObject.GetComponent<BoxCollider>() != null;
	}

	/// <summary>A widget shows while no panel above it is disabled.</summary>
	static bool Shown(GameObject go)
	{
		// The walk starts at the object itself, so a disabled panel counts as not shown; an object
		// with no panel above it counts as shown.
		for (Transform t = go.transform; t != null; t = t.parent)
			if (t.gameObject.GetComponent<UIPanel>() is UIPanel panel && !panel.enabled) return false;
		return true;
	}

	/// <summary>Words split at spaces; a name in double quotes may hold spaces.</summary>
	static List<string> Split(string line)
	{
		var words = new List<string>();
		// Splitting at quotes puts the quoted text at the odd indexes, so click "Button Pause" now
		// gives click, Button Pause and now. An unclosed quote runs to the end of the line, and ""
		// gives one empty word.
		string[] parts = line.Trim().Split('"');
		for (int i = 0; i < parts.Length; i++)
			if (i % 2 == 1) words.Add(parts[i]);
			else words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
		return words;
	}
}
