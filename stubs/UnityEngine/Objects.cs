// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, MonoBehaviour,
// Transform, Renderer, Material): objects live in the running scene, components get Unity's life-cycle calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static Object FindObjectOfType(Type type)
		{
			// Unlike Unity, which leaves out inactive objects, this stub returns the first match
			// on any object in the scene, active or not.
			foreach (GameObject go in GameObject.scene.ToArray())
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>Every component of the type in the scene (the host lists renderers with it).</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return GameObject.scene.SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		/// <summary>Copies a registered prefab (a GameObject made by the host) into the scene.</summary>
		public static Object Instantiate(Object original)
		{
			// Unity also clones a Component, along with its GameObject, and copies serialized
			// private fields and child objects; this stub throws for anything but a GameObject and
			// copies only public fields of the top object's components.
			GameObject prefab = original as GameObject;
			if (prefab == null) throw new ArgumentException("only GameObject prefabs can be instantiated");
			GameObject copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
			foreach (Component c in prefab.components)
				if (!(c is Transform)) copy.AddComponent(c.GetType(), c);
			return copy;
		}

		internal static readonly List<GameObject> destroyed = new List<GameObject>();

		/// <summary>Destroys the object, with its children, at the end of the frame, as the engine does.</summary>
		public static void Destroy(Object obj)
		{
			// Unlike Unity, where destroying a Component removes only that component, this stub
			// queues the whole GameObject that holds it.
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) destroyed.Add(go);
		}

		internal static void DestroyNow(GameObject go)
		{
			if (!GameObject.scene.Remove(go)) return;
			foreach (Component c in go.components.ToArray())
				(c as MonoBehaviour)?.Call("OnDestroy");
			foreach (GameObject child in GameObject.scene.Where(g => g.transform.parent == go.transform).ToArray())
				DestroyNow(child);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.keptOnLoad = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 position { get; set; }
	}

	public class Material
	{
		public Texture mainTexture { get; set; }
		public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
		public readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { textureScales[propertyName] = scale; }
	}

	public class Renderer : Component
	{
		/// <summary>
		/// Unity's material getter gives the renderer its own copy of the material, while this stub
		/// hands out one stored instance.
		/// </summary>
		public Material material { get; set; } = new Material();
	}

	public class Behaviour : Component { }

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public class AsyncOperation : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();
		internal readonly List<Routine> routines = new List<Routine>();

		internal class Routine
		{
			public IEnumerator body;
			public string name;
			public float wakeAt;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine, name = routine.GetType().Name };
			routines.Add(r);
			PlayerLoop.Step(this, r);
			return new Coroutine();
		}

		/// <summary>Stops the coroutines started from the method of that name.</summary>
		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.name.StartsWith("<" + methodName + ">"));
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
		}

		public void CancelInvoke() { invokes.Clear(); }

		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.Value == methodName); }

		/// <summary>Calls a message method (public or not) by name, as the engine does; true when there was one.</summary>
		internal bool Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(this, null);
				if (result is IEnumerator) StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			AddComponent(typeof(Transform), null);
			scene.Add(this);
			foreach (Type t in components) AddComponent(t, null);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T), null); }

		/// <summary>Adds a component, copying the public fields of <paramref name="template"/> as a prefab's
		/// Inspector values; a behaviour on an active object gets Awake and OnEnable at once.</summary>
		public Component AddComponent(Type type, Component template)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (template != null)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
					f.SetValue(c, f.GetValue(template));
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeSelf && scene.Contains(this))
			{
				b.Call("Awake");
				b.Call("OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return null;
		}

		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in scene)
			{
				Transform at = go.transform;
				int i = path.Length - 1;
				while (i >= 0 && at != null && at.gameObject.name == path[i]) { at = at.parent; i--; }
				if (i < 0 && go.activeSelf) return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}
}
