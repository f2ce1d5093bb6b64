// Stand-in for the Unity engine's player loop and devices (not the engine): the host (the example
// and the tests) runs frames with the keys held and delivers what physics would report as
// messages; what would go to a device (sound, screen, browser) is recorded for it to read.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Seconds of one frame at time scale 1.
		/// </summary>
		public const float frameTime = 0.02f;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> toDestroy = new List<Object>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		internal static int frameCount;

		public static List<AudioClip> played = new List<AudioClip>();
		public static List<string> labels = new List<string>();
		public static string openedURL;
		public static int adsShown;

		/// <summary>
		/// One frame with these keys held: a pending scene load, Start, FixedUpdate, Update, the
		/// coroutines and OnGUI on every enabled component of active objects, then the destroys.
		/// </summary>
		public static void Frame(params KeyCode[] held)
		{
			lastKeys = keys;
			keys = new HashSet<KeyCode>(held);
			frameCount++;
			SceneManager.Apply();
			labels.Clear();
			foreach (var b in Live())
				if (!b.started) { b.started = true; b.Send("Start", null); }
			foreach (var b in Live()) b.Send("FixedUpdate", null);
			foreach (var b in Live()) b.Send("Update", null);
			foreach (var b in Live())
			{
				foreach (var r in b.coroutines.ToArray()) r.Resume();
				b.coroutines.RemoveAll(r => r.done);
			}
			foreach (var b in Live()) b.Send("OnGUI", null);
			foreach (var o in toDestroy.ToArray()) Object.DestroyImmediate(o);
			toDestroy.Clear();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (var go in objects.ToArray())
				foreach (var c in go.components.ToArray())
					if (c is MonoBehaviour b && b.awake && b.enabled && !b.destroyed && go.activeInHierarchy) yield return b;
		}

		/// <summary>
		/// Destroys every object and sets time, keys, saves, scenes and the records back.
		/// </summary>
		public static void Reset()
		{
			foreach (var go in objects.ToArray()) Object.DestroyImmediate(go);
			toDestroy.Clear();
			keys.Clear();
			lastKeys.Clear();
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			SceneManager.Reset();
			played.Clear();
			labels.Clear();
			openedURL = null;
			adsShown = 0;
			Advertisement.initialized = false;
			StandInStore.approve = false;
		}
	}

	internal class Routine
	{
		internal IEnumerator body;
		internal bool done;
		float wait;
		int frame;

		internal void Resume()
		{
			if (frame == Engine.frameCount) return;
			if (wait > 0 && (wait -= Time.deltaTime) > 0) return;
			Next();
		}

		internal void Next()
		{
			frame = Engine.frameCount;
			done = !body.MoveNext();
			wait = !done && body.Current is WaitForSeconds w ? w.seconds : 0;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	public enum KeyCode { None, Alpha1, Alpha2, Alpha3, UpArrow, DownArrow, LeftArrow, RightArrow, Space, LeftShift, A, C, D, Q, S, W }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key) && !Engine.lastKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !GetKey(key) && Engine.lastKeys.Contains(key); }
		public static bool GetButton(string buttonName) { return buttonName == "Jump" && GetKey(KeyCode.Space); }

		public static float GetAxisRaw(string axisName)
		{
			return axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A) : Axis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
		}

		static float Axis(KeyCode plus, KeyCode plus2, KeyCode minus, KeyCode minus2)
		{
			return (GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(minus) || GetKey(minus2) ? 1 : 0);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static void OpenURL(string url) { Engine.openedURL = url; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 500; } }
	}

	public static class QualitySettings
	{
		// No device: one quality level.
		public static int GetQualityLevel() { return 0; }
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Engine.played.Add(clip); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.played.Add(clip); }
	}

	// Editor drawing only: nothing is drawn.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawCube(Vector3 center, Vector3 size) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	/// <summary>
	/// A load takes effect at the next frame step: the scene becomes the active one, every object
	/// not kept is destroyed, the host builds the scene (sceneLoaded), and kept components get
	/// OnLevelWasLoaded.
	/// </summary>
	public static class SceneManager
	{
		/// <summary>
		/// Scene names in build order, as the build settings list them.
		/// </summary>
		static List<string> buildScenes = new List<string> { "MainMenu" };

		public static event Action<Scene> sceneLoaded;

		static Scene active;
		static Scene? pending;

		public static Scene GetActiveScene() { return active; }

		public static void LoadSceneAsync(string sceneName) { pending = new Scene { name = sceneName, buildIndex = buildScenes.IndexOf(sceneName) }; }

		public static void LoadSceneAsync(int sceneBuildIndex) { pending = new Scene { name = buildScenes[sceneBuildIndex], buildIndex = sceneBuildIndex }; }

		internal static void Apply()
		{
			if (pending == null) return;
			active = pending.Value;
			pending = null;
			foreach (var go in Engine.objects.ToArray())
				if (go.transform.parent == null && !go.kept) Object.DestroyImmediate(go);
			sceneLoaded?.Invoke(active);
			foreach (var go in Engine.objects.ToArray())
				if (go.kept) go.SendMessage("OnLevelWasLoaded", active.buildIndex, SendMessageOptions.DontRequireReceiver);
		}

		internal static void Reset()
		{
			active = new Scene();
			pending = null;
			sceneLoaded = null;
		}
	}
}
