// Engine stand-in (not Unity): log, assets from src/Resources, level loading and saved preferences.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	/// <summary>
	/// Loads from the Resources folder beside the program. A prefab is a text file naming one
	/// component type a line; audio and textures are blank placeholders, known by name only.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Object> wczytane = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			if (wczytane.TryGetValue(path, out o)) return o;
			string[] pliki = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*");
			if (pliki.Length == 0) return null;
			if (systemTypeInstance == typeof(GameObject))
			{
				GameObject go = Host.Asset(Path.GetFileName(path));
				foreach (string linia in File.ReadAllLines(pliki[0]))
					if (linia.Trim() != "") go.AddComponent(Typ(linia.Trim()));
				o = go;
			}
			else
			{
				o = (Object)Activator.CreateInstance(systemTypeInstance);
				o.name = Path.GetFileName(path);
			}
			return wczytane[path] = o;
		}
		static Type Typ(string nazwa)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(nazwa);
				if (t != null) return t;
			}
			throw new TypeLoadException(nazwa);
		}
		public static void UnloadAsset(Object assetToUnload) { }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		/// <summary>Scenes are not part of this stand-in: the level asked for is recorded and logged.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("[host] load level " + name);
		}
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> dane = new Dictionary<string, object>();
		public static bool HasKey(string key) { return dane.ContainsKey(key); }
		public static void DeleteAll() { dane.Clear(); }
		public static int GetInt(string key, int defaultValue = 0) { object v; return dane.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { dane[key] = value; }
		public static string GetString(string key, string defaultValue = "") { object v; return dane.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { dane[key] = value; }
	}
}
