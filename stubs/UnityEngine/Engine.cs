// Stand-in for the Unity engine's services (Time, Debug, Application, PlayerPrefs, Screen, SystemInfo, Handheld,
// Resources, textures, audio, fonts, WWW) and its player loop, which runs the scene's behaviours frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Each PlayerLoop.Frame call reads the shared Time.clock to set Time.time and deltaTime before
	/// running any behaviour, so timers and WaitForSeconds wake-ups follow wall-clock time;
	/// PlayerPrefs, Resources and Application keep static state for the whole run.
	/// </summary>
	public static class Time
	{
		internal static readonly Stopwatch clock = Stopwatch.StartNew();
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class Debug
	{
		public static bool enabled = Environment.GetEnvironmentVariable("GAME_DEBUG") == "1";
		/// <summary>
		/// Writes only when the environment variable GAME_DEBUG is 1, unlike Unity, which always
		/// logs; LogWarning goes through the same check.
		/// </summary>
		public static void Log(object message) { if (enabled) Console.Error.WriteLine(message); }
		public static void LogWarning(object message, Object context) { Log(message); }
		internal static void LogException(Exception e) { Console.Error.WriteLine(e); }
	}

	public static class Application
	{
		/// <summary>Scene name → what it holds; the host registers each scene.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>
		/// Always false, unlike Unity, which reports true when running in the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool runInBackground { get; set; }
		public static bool quitRequested { get; private set; }

		public static string persistentDataPath
		{
			get { return Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "game-data"); }
		}

		static string pendingLevel;

		/// <summary>Loads the scene at the end of the frame, as the engine does.</summary>
		public static void LoadLevel(string name) { pendingLevel = name; }

		internal static void LoadPendingLevel()
		{
			if (pendingLevel == null) return;
			foreach (GameObject go in GameObject.scene.Where(g => !g.keptOnLoad).ToArray())
				Object.DestroyNow(go);
			scenes[pendingLevel]();
			pendingLevel = null;
		}

		public static void Quit() { quitRequested = true; }
	}

	/// <summary>Key-value store kept in a file in <see cref="Application.persistentDataPath"/>.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
				return values;
			}
		}

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, System.Text.Json.JsonSerializer.Serialize(Values, new System.Text.Json.JsonSerializerOptions
			{
				WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping
			}));
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
		public static int GetInt(string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }
		/// <summary>
		/// Every set or delete rewrites the whole file at once, whereas Unity keeps changes in
		/// memory until PlayerPrefs.Save or quitting.
		/// </summary>
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640, unlike Unity, which reports the actual screen or window size.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public static class SystemInfo
	{
		public static bool supportsVibration { get { return true; } }
	}

	public static class Handheld
	{
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// SetPixel and Apply do nothing, so no pixel data is ever stored, unlike Unity's textures.
		/// </summary>
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }

		/// <summary>Reads the size from PNG or JPEG data, as the engine does when it decodes it.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24) return false;
			if (data[0] == 0x89 && data[1] == 'P')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
				return true;
			}
			for (int i = 2; data[0] == 0xFF && data[1] == 0xD8 && i + 8 < data.Length; i += 2 + (data[i + 2] << 8 | data[i + 3]))
				if (data[i] == 0xFF && data[i + 1] >= 0xC0 && data[i + 1] <= 0xC2)
				{
					height = data[i + 5] << 8 | data[i + 6];
					width = data[i + 7] << 8 | data[i + 8];
					return true;
				}
			return false;
		}
	}

	public class Font : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>Names of the clips played, in order, for the host to show.</summary>
		public static readonly List<string> played = new List<string>();
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		/// <summary>
		/// Only appends the clip's name to played, and Stop does nothing; no sound is made, unlike
		/// Unity.
		/// </summary>
		public void Play() { played.Add(clip == null ? "(none)" : clip.name); }
		public void Stop() { }
	}

	/// <summary>Assets under Resources/: a prefab the host registered, else a blank placeholder of the kind
	/// the host says the folder holds (sounds, fonts, else textures of a fixed size).</summary>
	public static class Resources
	{
		public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static readonly Dictionary<string, Type> folderKinds = new Dictionary<string, Type>();
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static GameObject RegisterPrefab(string path, string tag, params Type[] components)
		{
			GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), components) { tag = tag ?? "Untagged" };
			GameObject.scene.Remove(prefab);
			prefabs[path] = prefab;
			return prefab;
		}

		public static Object Load(string path)
		{
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab)) return prefab;
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				string folder = folderKinds.Keys.Where(f => path.StartsWith(f)).OrderByDescending(f => f.Length).FirstOrDefault();
				Type kind = folder == null ? typeof(Texture2D) : folderKinds[folder];
				// A path with no asset still yields a blank asset here, unlike Unity, whose
				// Resources.Load gives null.
				asset = kind == typeof(Texture2D) ? new Texture2D(64, 64) : (Object)Activator.CreateInstance(kind);
				asset.name = path;
				loaded[path] = asset;
			}
			return asset;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
	}

	/// <summary>A real HTTP request, run in the background; the coroutine that yields it waits for isDone.</summary>
	public class WWW : YieldInstruction
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly Task<HttpResponseMessage> request;
		byte[] body;
		string failure;

		public string url { get; private set; }

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			try
			{
				request = form == null ? http.GetAsync(url) : http.PostAsync(url, new FormUrlEncodedContent(form.fields));
			}
			catch (Exception e)
			{
				request = Task.FromException<HttpResponseMessage>(e);
			}
		}

		public bool isDone { get { return request.IsCompleted; } }

		void Finish()
		{
			if (body != null || failure != null) return;
			try
			{
				HttpResponseMessage response = request.Result;
				body = response.Content.ReadAsByteArrayAsync().Result;
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = (e.InnerException ?? e).Message;
				body = new byte[0];
			}
		}

		public string error { get { if (!isDone) return null; Finish(); return failure; } }
		public byte[] bytes { get { if (!isDone) return new byte[0]; Finish(); return body; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	/// <summary>The engine's frame: Start, Update, due Invokes and coroutines, then the GUI pass.</summary>
	public static class PlayerLoop
	{
		public static void Frame()
		{
			float now = (float)Time.clock.Elapsed.TotalSeconds;
			Time.deltaTime = now - Time.time;
			Time.time = now;
			MonoBehaviour[] behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Behaviours()) b.Call("Update");
			foreach (MonoBehaviour b in Behaviours())
			{
				foreach (var due in b.invokes.Where(i => i.Key <= now).ToArray())
				{
					b.invokes.Remove(due);
					b.Call(due.Value);
				}
				foreach (MonoBehaviour.Routine r in b.routines.ToArray())
					if (r.wakeAt <= now) Step(b, r);
			}
			GUI.Pass(Behaviours());
			foreach (GameObject go in Object.destroyed.ToArray()) Object.DestroyNow(go);
			Object.destroyed.Clear();
			Application.LoadPendingLevel();
		}

		/// <summary>The application ends: every behaviour gets OnApplicationQuit.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours()) b.Call("OnApplicationQuit");
		}

		static MonoBehaviour[] Behaviours()
		{
			return GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		internal static void Step(MonoBehaviour owner, MonoBehaviour.Routine r)
		{
			object current = r.body.Current;
			if (current is WWW && !((WWW)current).isDone) return;
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { owner.routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wakeAt = Time.time + (wait == null ? 0.0001f : wait.seconds);
		}
	}
}
