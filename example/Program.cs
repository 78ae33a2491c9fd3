// The start: a console host that does Unity's part. It builds each scene in code, runs frames, and passes on the commands read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Register fills Engine.levels with a builder for each scene name, and it runs before the first
// load asks for one.
Scenes.Register();
Application.LoadLevel("menu");
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
	// Text after a # is dropped, and the rest is split on spaces with empty words removed, so
	// "wait 2  # pause" gives ["wait", "2"].
	string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Blank lines and lines holding only a comment are skipped.
	if (words.Length == 0)
	{
		continue;
	}
	// The second word names the target for the commands that need one; a one-word line gives null.
	GameObject target = words.Length > 1 ? Engine.Find(words[1]) : null;
	// Only these four commands use a target, so a missing or unknown name stops them here with a
	// message, while the other commands go on without one.
	if (target == null && Array.IndexOf(new[] { "hit", "enter", "anim", "where" }, words[0]) >= 0)
	{
		Console.WriteLine("no object named " + (words.Length > 1 ? words[1] : "(none)"));
		continue;
	}
	try
	{
		switch (words[0])
		{
			case "load":
				Application.LoadLevel(words[1]);
				Engine.Frame();
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "click":
				Engine.Click(Number(words[1]), Number(words[2]));
				break;
			case "hit":
			case "enter":
				Engine.Touch(target, words[2], words[3], words[0] == "enter");
				break;
			case "pref":
				// A value that parses as an int is stored with SetInt and anything else as a
				// string, so "pref coins 1000" stores an int but "pref speed 1.5" stores the text
				// "1.5".
				if (int.TryParse(words[2], out int number))
				{
					PlayerPrefs.SetInt(words[1], number);
				}
				else
				{
					PlayerPrefs.SetString(words[1], words[2]);
				}
				break;
			case "select":
				// Any word becomes selectedObject, but only the exact word "Grenade" sets
				// selectGrenade; any other word clears it.
				ThrowingScript.selectedObject = words[1];
				ThrowingScript.selectGrenade = words[1] == "Grenade";
				break;
			case "anim":
				target.GetComponent<Animator>().state = words[2];
				break;
			case "where":
				GUITexture gui = target.GetComponent<GUITexture>();
				// The screen rectangle is added only when the object carries a GUITexture.
				Console.WriteLine(target.name + " at " + target.transform.position + (gui == null ? "" : ", on screen " + gui.GetScreenRect()));
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}
	catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException)
	{
		// Too few words (IndexOutOfRange), a number that does not parse (Format) or a missing
		// component (NullReference) ends here, and reading goes on with the next line; any other
		// exception propagates out of the loop.
		Console.WriteLine("cannot do: " + line);
	}
}

// The invariant culture makes the dot the decimal sign on any machine, so "1.5" gives 1.5.
static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

// The scenes, built in code: each script on an object named after it, its public fields filled with objects named after the fields.
public static class Scenes
{
	// JStore's buy buttons are the menu's store buttons.
	static Dictionary<string, string> same = new Dictionary<string, string> { { "btn1", "store_NoAds" }, { "btn2", "store_1000" }, { "btn3", "store_2000" }, { "btn4", "store_3000" }, { "btn5", "store_4000" } };

	/// <summary>
	/// The six play levels all map to Game, so within this file they differ only by name.
	/// </summary>
	public static void Register()
	{
		Engine.levels["menu"] = Menu;
		Engine.levels["loading"] = () => Build(typeof(Loading), typeof(loadRotater));
		Engine.levels["store"] = () => Build(typeof(JStore));
		Engine.levels["debugmenu"] = () => Build(typeof(Menu1), typeof(gameConfigs));
		foreach (string level in new[] { "easy", "medium", "hard", "office", "bedroom", "livingroom" })
		{
			Engine.levels[level] = Game;
		}
	}

	/// <summary>
	/// Build names each object after its script, so Find can fetch type1Script and type4Script by
	/// those names straight after.
	/// </summary>
	public static void Menu()
	{
		Build(typeof(MenuManager), typeof(MenuSounds), typeof(JStore), typeof(GSConfig), typeof(gameConfigs), typeof(type1Script), typeof(type2script), typeof(type3Script), typeof(type4Script));
		Engine.Find("type1Script").AddComponent<SpriteRenderer>();
		Engine.Find("type4Script").AddComponent<SpriteRenderer>();
	}

	public static void Game()
	{
		Build(typeof(EasySounds), typeof(BossAnimation), typeof(ChildAnimation), typeof(AnimationScript), typeof(GroundHit), typeof(OutOfScreenHit), typeof(GrenadeEffect), typeof(LivingAnim2), typeof(ClappingAnim), typeof(CharacterMovement), typeof(Rotation), typeof(destination1), typeof(destination2), typeof(TeasingAnimation), typeof(GrenadeBlast));
		Engine.Find("ChildAnimation").AddComponent<Animation>();
		// No listed script is named boss, so this object comes from a public field of that name
		// that Part filled.
		Engine.Find("boss").GetComponent<Animator>().state = "SleepAnim";
	}

	/// <summary>
	/// Each script gets a new GameObject named after its type. Every public instance field whose
	/// type derives from UnityEngine.Object (for arrays, whose element type does) is then filled by
	/// Part, and other fields keep their defaults. Because Part reuses objects found by name, two
	/// scripts with fields of the same name end up sharing one object.
	/// </summary>
	static void Build(params Type[] scripts)
	{
		foreach (Type type in scripts)
		{
			Component script = new GameObject(type.Name).AddComponent(type);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType))
				{
					field.SetValue(script, Part(field.Name, field.FieldType));
				}
			}
		}
	}

	// An array gets five parts; a sound object carries an AudioSource, any other object a renderer.
	static object Part(string name, Type type)
	{
		if (type.IsArray)
		{
			Array parts = Array.CreateInstance(type.GetElementType(), 5);
			for (int i = 0; i < parts.Length; i++)
			{
				// An array field named sounds gets sounds0 to sounds4, each built by these same
				// rules.
				parts.SetValue(Part(name + i, type.GetElementType()), i);
			}
			return parts;
		}
		// Textures and sprites are created standalone, with no GameObject, and named after the
		// field.
		if (type == typeof(Texture) || type == typeof(Sprite))
		{
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(type);
			art.name = name;
			return art;
		}
		// The name is mapped through same first, so JStore's btn1 resolves to store_NoAds. An
		// existing object of that name is reused, and otherwise one is created under the mapped
		// name.
		GameObject owner = Engine.Find(same.GetValueOrDefault(name, name)) ?? new GameObject(same.GetValueOrDefault(name, name));
		if (type != typeof(GameObject))
		{
			// A component field reuses the component already on that object or adds one, so fields
			// of the same name and type share it.
			return owner.GetComponent(type) ?? owner.AddComponent(type);
		}
		if (owner.audio == null && owner.renderer == null)
		{
			// The match on "Sound" is case-sensitive, and nothing is added when the object already
			// has an AudioSource or a renderer.
			owner.AddComponent(name.Contains("Sound") ? typeof(AudioSource) : typeof(Renderer));
		}
		return owner;
	}
}
