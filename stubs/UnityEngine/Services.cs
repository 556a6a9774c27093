// Stand-in for Unity's static services (Time, Random, Input, GUI, Screen, PlayerPrefs, Debug,
// Application, Handheld, Social, AudioListener, Graphics, Resources): each call that would reach
// the outside world writes one line to Engine.Log instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Returns deltaTime unsmoothed, unlike Unity, which averages it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		/// <summary>
		/// Fixed at 0.02 and read-only here; Unity's default is also 0.02, but there the value can
		/// be set.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get { return (float)Engine.time; } }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public enum KeyCode { None, Space, Escape, Return, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool anyKeyDown { get { return Engine.keys.Count > 0 || Engine.click.HasValue; } }
		public static bool anyKey { get { return anyKeyDown; } }
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 can read true, while Unity also reports buttons 1 and 2 for the right and
		/// middle mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.click.HasValue; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("Button", position, text, style, null);
			if (!Engine.click.HasValue || !position.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, style, null); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, null, image); }

		static void Record(string kind, Rect rect, string text, GUIStyle style, Texture texture)
		{
			Engine.Gui.Add(new Engine.GuiCall { kind = kind, rect = rect, text = string.IsNullOrEmpty(text) ? null : text, style = style?.name, texture = texture?.name });
		}
	}

	/// <summary>Kept in memory and, when the host names a file, loaded from it and written on
	/// each change, one "int|string TAB key TAB value" line a key.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			if (file == null || !File.Exists(file)) return;
			foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
				values[f[1]] = f[0] == "int" ? int.Parse(f[2]) : f[2];
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void SetString(string key, string value) { values[key] = value; Save(); }

		static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(p => $"{(p.Value is int ? "int" : "string")}\t{p.Key}\t{p.Value}"));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message?.ToString()); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
		public static void OpenURL(string url) { Engine.Write("Application.OpenURL: " + url); }
		public static void Quit() { Engine.Write("Application.Quit"); Engine.QuitRequested = true; }
		public static void CaptureScreenshot(string filename, int superSize) { Engine.Write($"Application.CaptureScreenshot: {filename} x{superSize}"); }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public static class Handheld
	{
		public static void Vibrate() { Engine.Write("Handheld.Vibrate"); }
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Engine.Write("Handheld.SetActivityIndicatorStyle: " + style); }
		public static void StartActivityIndicator() { Engine.Write("Handheld.StartActivityIndicator"); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>No game service here: sign-in always fails.</summary>
	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();
		public static void ShowLeaderboardUI() { Engine.Write("Social.ShowLeaderboardUI"); }
		public static void ShowAchievementsUI() { Engine.Write("Social.ShowAchievementsUI"); }

		class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { Engine.Write("Social.Authenticate: failed"); callback(false); }
		}
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			Engine.Write($"Graphics.Blit: {source?.name} -> {dest?.name} through {mat?.name}");
		}
	}

	public static class Resources
	{
		/// <summary>A new object of the type, named after the path, when Resources/path.* lies
		/// beside the program.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0) return null;
			var o = (Object)Activator.CreateInstance(systemTypeInstance);
			o.name = path;
			return o;
		}
	}

	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public enum HideFlags { None = 0, HideInHierarchy = 1 }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}
