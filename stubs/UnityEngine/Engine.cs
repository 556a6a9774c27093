// Stand-in for the Unity player's main loop and the host's side of it: scene builders, frames,
// input for the next frame, the last frame's GUI record, the PlayerPrefs file and the log sink.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public double due; public float rate; }

		public struct GuiCall
		{
			public string kind, text, style, texture;
			public Rect rect;
			public override string ToString()
			{
				return $"{kind} {(text != null ? "\"" + text + "\" " : "")}{(style != null ? "[" + style + "] " : "")}{(texture != null ? "<" + texture + "> " : "")}at ({rect.x:0},{rect.y:0} {rect.width:0}x{rect.height:0})";
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<(Object target, double due)> destroys = new List<(Object, double)>();
		internal static double time, fixedTime;
		internal static int levelToLoad = -1;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
		internal static Vector2? click, nextClick;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly RenderTexture source = new RenderTexture { name = "source" }, destination = new RenderTexture { name = "destination" };

		/// <summary>The builder of each scene, by build index.</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		/// <summary>Every GUI call of the last frame, in order.</summary>
		public static List<GuiCall> Gui = new List<GuiCall>();
		/// <summary>Where logged calls go, one line each.</summary>
		public static Action<string> Log = Console.WriteLine;
		public static bool QuitRequested;

		/// <summary>Clears the scene, time, input, statics of the stand-in and PlayerPrefs.</summary>
		public static void Reset(string prefsFile = null)
		{
			ClearScene();
			keys.Clear(); nextKeys.Clear(); Gui.Clear();
			click = nextClick = null;
			time = fixedTime = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			levelToLoad = -1;
			QuitRequested = false;
			AudioListener.volume = 1;
			PlayerPrefs.Open(prefsFile);
		}

		static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			invokes.Clear();
			destroys.Clear();
		}

		public static void LoadScene(int index)
		{
			ClearScene();
			Application.loadedLevel = index;
			Write("Scene " + index + " loaded");
			Scenes[index]();
		}

		public static void Press(KeyCode key) { nextKeys.Add(key); }

		/// <summary>Clicks a point in GUI pixels (y down) in the next frame.</summary>
		public static void Click(float x, float y) { nextClick = new Vector2(x, y); }

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60) && !QuitRequested; i++) Frame();
		}

		public static void Frame()
		{
			keys = nextKeys; nextKeys = new HashSet<KeyCode>();
			click = nextClick; nextClick = null;
			if (click.HasValue) Input.mousePosition = new Vector3(click.Value.x, Screen.height - click.Value.y, 0);
			Time.frameCount++;
			Time.deltaTime = 1f / 60 * Time.timeScale;
			time += Time.deltaTime;
			StartNewComponents();
			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
				if (inv.due > time + 1e-6) continue;
				if (inv.rate > 0) inv.due += inv.rate; else invokes.Remove(inv);
				Send(inv.owner, inv.method);
			}
			float frameDelta = Time.deltaTime;
			for (fixedTime += frameDelta; fixedTime >= Time.fixedDeltaTime - 1e-6; fixedTime -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step();
			}
			Time.deltaTime = frameDelta;
			Broadcast("Update");
			Broadcast("LateUpdate");
			foreach (GameObject cam in objects.Where(o => o.GetComponent<Camera>() != null && o.activeInHierarchy).ToArray())
				foreach (MonoBehaviour mb in Running(cam)) Send(mb, "OnRenderImage", source, destination);
			Gui = new List<GuiCall>();
			Broadcast("OnGUI");
			foreach (var d in destroys.ToArray())
				if (d.due <= time + 1e-6) { destroys.Remove(d); DestroyNow(d.target); }
			if (levelToLoad >= 0) { int level = levelToLoad; levelToLoad = -1; LoadScene(level); }
		}

		/// <summary>Awake, OnEnable and Start for components that have not had them, until none
		/// is left (a Start may clone objects whose components start in the same frame).</summary>
		static void StartNewComponents()
		{
			foreach (GameObject go in objects)
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>())
					if (!mb.enabled || !go.activeInHierarchy) mb.enableSent = false;
			for (bool again = true; again;)
			{
				again = false;
				foreach (GameObject go in objects.ToArray())
					foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
					{
						bool live = !mb.destroyed && go.activeInHierarchy;
						if (live && !mb.awoken) { mb.awoken = again = true; Send(mb, "Awake"); }
						if (live && mb.enabled && !mb.enableSent) { mb.enableSent = again = true; Send(mb, "OnEnable"); }
						if (live && mb.enabled && !mb.started && go.activeInHierarchy) { mb.started = again = true; Send(mb, "Start"); }
					}
			}
		}

		static IEnumerable<MonoBehaviour> Running(GameObject go)
		{
			return go.components.OfType<MonoBehaviour>().Where(mb => mb.started && mb.enabled && !mb.destroyed).ToArray();
		}

		static void Broadcast(string message)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy && !go.destroyed)
					foreach (MonoBehaviour mb in Running(go))
						if (mb.enabled && go.activeInHierarchy) Send(mb, message);
		}

		/// <summary>Sends a message to every script on the object, as a contact does.</summary>
		internal static void SendToObject(GameObject go, string message, object argument)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				if (!mb.destroyed) Send(mb, message, argument);
		}

		/// <summary>Calls the named method, whatever its access, as Unity's messages do; an
		/// exception is logged and the frame goes on.</summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= args.Length);
				methods[(type, message)] = method;
			}
			if (method == null) return;
			try { method.Invoke(target, args.Take(method.GetParameters().Length).ToArray()); }
			catch (TargetInvocationException e) { Debug.Log($"Exception in {type.Name}.{message}: {e.InnerException}"); }
		}

		internal static void DestroyNow(Object o)
		{
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				go.transform.parent = null;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		internal static void Write(string line) { Log(line); }
	}
}
