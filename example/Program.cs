// The engine's part of starting the game: it builds the game's one scene from the scripts' public
// fields, as the Unity editor would have, then reads the player's taps from standard input, a line
// at a time, and runs a frame after each (README.md lists the lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The feed that CrossAd loads: the one shipped beside the program.
	/// </summary>
	public static string feed = new Uri(Path.Combine(AppContext.BaseDirectory, "example", "feed.txt")).AbsoluteUri;

	/// <summary>
	/// The scene's objects by name; fields whose names differ only in case share one.
	/// </summary>
	public static Dictionary<string, GameObject> objects;
	public static Dictionary<string, Material> materials;

	static void Main ()
	{
		Launch();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Launch ()
	{
		Player.Launch(Build);
	}

	static void Build ()
	{
		objects = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		materials = new Dictionary<string, Material>();
		GameObject ui = Add("UI");
		Wire(ui.AddComponent<Menu>());
		Wire(ui.AddComponent<MenuManager>());
		Add("MobileCoreManager").AddComponent<MobileCoreManager>();
		Add("CrossAd").AddComponent<CrossAd>().feedUrl = feed;
		Add("MainCamera").AddComponent<AudioSource>();
		foreach (string name in new[] { "UI", "MobileCoreManager", "CrossAd", "menuPanel", "mainMenu", "menuCamera", "garageCars0" })
			objects[name].SetActive(true);
		// The main menu's view, the pose that "GarageOk" flies the camera back to.
		objects["menuCamera"].transform.position = new Vector3(13, 2.5f, 37);
		objects["menuCamera"].transform.eulerAngles = new Vector3(8, -175, -1.5f);
	}

	static void Wire (MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Add(field.Name));
			else if (field.FieldType == typeof(GameObject[]))
				field.SetValue(script, Enumerable.Range(0, field.Name == "ModifiyeSecenekleri" ? 4 : 6).Select(i => Add(field.Name + i)).ToArray());
			else if (field.FieldType == typeof(Material))
				field.SetValue(script, materials[field.Name] = new Material { name = field.Name });
			else if (field.FieldType == typeof(Texture[]))
				field.SetValue(script, Enumerable.Range(1, 3).Select(i => new Texture { name = field.Name + i }).ToArray());
	}

	static GameObject Add (string name)
	{
		if (!objects.TryGetValue(name, out GameObject gameObject))
			objects[name] = gameObject = new GameObject(name);
		return gameObject;
	}

	/// <summary>
	/// Runs one line of input, then its frames.
	/// </summary>
	public static void Run (string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		if (words.Length == 0)
		{
		}
		else if (words[0] == "show")
			Show();
		else if (words[0] == "wait")
			frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime);
		else if (words[0] == "key")
			Input.released.Add(Enum.Parse<KeyCode>(words[1]));
		else
			objects["UI"].SendMessage(words[0], new GameObject(words[1]));
		for (int i = 0; i < frames && !Player.quit; i++)
			Player.Frame();
	}

	static void Show ()
	{
		Console.WriteLine("active: " + string.Join(", ", objects.Values.Where(o => o.activeSelf).Select(o => o.name)));
		Transform camera = objects["menuCamera"].transform;
		Console.WriteLine("menuCamera position " + Numbers(camera.position.x, camera.position.y, camera.position.z) + " rotation " + Numbers(camera.eulerAngles.x, camera.eulerAngles.y, camera.eulerAngles.z));
		foreach (Material material in materials.Values)
			Console.WriteLine(material.name + " colour " + Numbers(material.color.r, material.color.g, material.color.b, material.color.a) + " texture " + (material.mainTexture?.name ?? "none"));
		Console.WriteLine("MainCamera volume " + objects["MainCamera"].GetComponent<AudioSource>().volume.ToString(CultureInfo.InvariantCulture));
		foreach (KeyValuePair<string, string> pref in PlayerPrefs.values)
			Console.WriteLine("PlayerPrefs " + pref.Key + " = " + pref.Value);
	}

	static string Numbers (params float[] values)
	{
		return "(" + string.Join(", ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
	}
}
