// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.GUI, GUIStyle, GUISkin, GUIContent,
// GUIUtility) and its input (Input, Touch, KeyCode): each pass records the controls drawn with their
// screen rects, and mouse and keyboard events go to the control the engine would give them to. Groups
// offset what they hold but do not clip it, and what lies past the screen's edge is kept and can be
// clicked, since layouts are sized by art that the blank placeholders are smaller than; scroll views clip.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// GUI.Pass runs the OnGUI of every started behaviour once per phase. The phases are a layout
	/// pass, then at most one mouse pass chosen from the Input state, a key pass when text was
	/// typed, and a repaint whose records become GUI.controls. Controls are matched across passes
	/// by owner, kind and rect, which is how the hot or focused control found in one pass receives
	/// the next pass's event. Input.EndFrame then clears typed text and pressed keys.
	/// </summary>
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum KeyCode { None = 0, Tab = 9, Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get { return 0; } }
		public Vector2 position { get { return Vector2.zero; } }
		public Vector2 deltaPosition { get { return Vector2.zero; } }
		public TouchPhase phase { get { return TouchPhase.Canceled; } }
	}

	/// <summary>Mouse and keyboard, fed by the host before each frame; there are no touches.</summary>
	public static class Input
	{
		static bool held, wasHeld;
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; private set; }
		public static string inputString { get; private set; } = "";
		public static bool multiTouchEnabled { get; set; }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static int touchCount { get { return 0; } }

		/// <summary>Puts the pointer at (x, y) measured from the screen's top left, pressed or not.</summary>
		public static void SetMouse(float x, float y, bool pressed)
		{
			mousePosition = new Vector3(x, Screen.height - y, 0);
			held = pressed;
		}

		public static void Type(string text) { inputString += text; }
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		/// <summary>
		/// Only button 0 is tracked; buttons 1 and 2 always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		/// <summary>
		/// True only for keys fed through PressKey since the last EndFrame, and only None, Tab and
		/// Escape exist as key codes here.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		internal static Vector2 guiPoint { get { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); } }

		internal static void EndFrame()
		{
			wasHeld = held;
			inputString = "";
			keysDown.Clear();
		}
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState hover { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }
		public static GUIStyle none { get { return new GUIStyle(); } }
		int size { get { return fontSize > 0 ? fontSize : 13; } }
		public float lineHeight { get { return (float)Math.Round(size * 1.2); } }

		/// <summary>A text's size with an average glyph half as wide as the font is high.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2((content.text ?? "").Length * size * 0.5f, lineHeight);
		}
	}

	public class GUISettings
	{
		public Color selectionColor { get; set; }
	}

	public class GUISkin : ScriptableObject
	{
		public GUISettings settings { get; } = new GUISettings();
		public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
		public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
		public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
		public GUIStyle verticalScrollbarThumb { get; set; } = new GUIStyle();
		public GUIStyle verticalSlider { get; set; } = new GUIStyle();
		public GUIStyle verticalSliderThumb { get; set; } = new GUIStyle();
	}

	public static class GUIUtility
	{
		/// <summary>Rotation only turns what is painted; the recorded rects stay axis-aligned.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class GUI
	{
		/// <summary>A control drawn in the last pass: its kind, screen rect, text or texture, and who drew it.</summary>
		public class Control
		{
			public string kind, text, texture;
			public Rect rect;
			public bool enabled, interactive, clipped;
			public int depth;
			public MonoBehaviour owner;
			public override string ToString()
			{
				string label = !string.IsNullOrEmpty(text) ? "\"" + text.Replace("\n", "\\n") + "\"" : "";
				if (texture != null) label += (label.Length > 0 ? " " : "") + "[" + texture + "]";
				return kind + " " + rect + " " + label + (enabled || !interactive ? "" : " (disabled)") + (clipped ? " (clipped)" : "");
			}
		}

		enum Phase { Layout, Repaint, MouseDown, MouseUp, MouseDrag, Keys }

		struct Frame { public Vector2 offset; public Rect clip; }

		static readonly GUISkin defaultSkin = new GUISkin();
		static List<Control> drawn = new List<Control>();
		static List<Control> recording = new List<Control>();
		static readonly Stack<Frame> frames = new Stack<Frame>();
		static Phase pass;
		static MonoBehaviour owner;
		static string nextName;
		static readonly Dictionary<string, Control> named = new Dictionary<string, Control>();
		static Control hot, focused;
		static Vector2 lastMouse;

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static bool enabled { get; set; } = true;
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		/// <summary>
		/// The setter ignores its value, so drawing always uses the one default skin, unlike Unity,
		/// where assigning GUI.skin changes the styles used.
		/// </summary>
		public static GUISkin skin { get { return defaultSkin; } set { } }

		/// <summary>The controls of the last repaint, in the order the engine would give them a click.</summary>
		public static IList<Control> controls { get { return drawn; } }

		internal static void Pass(MonoBehaviour[] behaviours)
		{
			MonoBehaviour[] painters = behaviours.Where(b => b.started && b.GetType().GetMethod("OnGUI",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null).ToArray();
			Vector2 mouse = Input.guiPoint;
			Run(painters, Phase.Layout);
			if (Input.GetMouseButtonDown(0))
			{
				hot = drawn.Where(c => c.interactive && c.enabled && c.rect.Contains(mouse)).OrderBy(c => c.depth).FirstOrDefault();
				if (hot == null || hot.kind.EndsWith("Field") || hot.kind == "TextArea") focused = hot;
				Run(painters, Phase.MouseDown);
			}
			else if (Input.GetMouseButton(0) && (mouse.x != lastMouse.x || mouse.y != lastMouse.y))
				Run(painters, Phase.MouseDrag);
			if (Input.GetMouseButtonUp(0))
			{
				Run(painters, Phase.MouseUp);
				hot = null;
			}
			if (Input.GetKeyDown(KeyCode.Tab))
			{
				List<Control> fields = drawn.Where(c => c.enabled && (c.kind.EndsWith("Field") || c.kind == "TextArea")).ToList();
				focused = fields.Count == 0 ? null : fields[(fields.FindIndex(c => Is(c, focused)) + 1) % fields.Count];
			}
			if (Input.inputString.Length > 0) Run(painters, Phase.Keys);
			lastMouse = mouse;
			Run(painters, Phase.Repaint);
			drawn = recording.OrderBy(c => c.depth).ToList();
			Input.EndFrame();
		}

		static void Run(MonoBehaviour[] painters, Phase kind)
		{
			pass = kind;
			recording = new List<Control>();
			foreach (MonoBehaviour b in painters)
			{
				owner = b;
				matrix = Matrix4x4.identity;
				enabled = true;
				color = Color.white;
				depth = 0;
				frames.Clear();
				frames.Push(new Frame { clip = new Rect(-10000, -10000, 20000, 20000) });
				int first = recording.Count;
				b.Call("OnGUI");
				for (int i = first; i < recording.Count; i++) recording[i].depth = depth;
			}
			owner = null;
		}

		static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + frames.Peek().offset.x, r.y + frames.Peek().offset.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + r.width + frames.Peek().offset.x, r.y + r.height + frames.Peek().offset.y, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static Rect Clip(Rect r)
		{
			Rect c = frames.Peek().clip;
			float x0 = Math.Max(r.x, c.x), y0 = Math.Max(r.y, c.y);
			float x1 = Math.Min(r.x + r.width, c.x + c.width), y1 = Math.Min(r.y + r.height, c.y + c.height);
			return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
		}

		/// <summary>Records a control; true when it is the one this pass's event goes to.</summary>
		static Control Record(string kind, Rect position, string text, Texture texture, bool interactive)
		{
			Rect screen = ToScreen(position), shown = Clip(screen);
			bool clipped = shown.width <= 0 || shown.height <= 0;
			Control c = new Control
			{
				kind = kind, rect = clipped ? screen : shown, text = text, texture = texture == null ? null : texture.name,
				enabled = enabled, interactive = interactive && !clipped, clipped = clipped, owner = owner
			};
			if (nextName != null) named[nextName] = c;
			nextName = null;
			if (pass == Phase.Repaint && (c.rect.width > 0 && c.rect.height > 0 || !string.IsNullOrEmpty(text) || kind.EndsWith("Field"))) recording.Add(c);
			return c;
		}

		/// <summary>The same control as one drawn in another pass: the same behaviour, kind and place.</summary>
		static bool Is(Control a, Control b) { return a != null && b != null && a.owner == b.owner && a.kind == b.kind && a.rect == b.rect; }

		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image, false); }
		/// <summary>
		/// Styles only give the recorded background name; font, size, alignment and colours are
		/// ignored and nothing is painted.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, style.normal.background, false); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, style.normal.background, false); }

		public static bool Button(Rect position, string text) { return Button(position, text, GUIStyle.none); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Control c = Record("Button", position, text, style.normal.background, true);
			return pass == Phase.MouseUp && c.enabled && Is(c, hot) && c.rect.Contains(Input.guiPoint);
		}

		static float Slider(string kind, Rect position, float value, float start, float end, bool vertical)
		{
			Control c = Record(kind, position, null, null, true);
			if ((pass == Phase.MouseDown || pass == Phase.MouseDrag) && c.enabled && Is(c, hot))
			{
				Vector2 m = Input.guiPoint;
				float t = vertical ? (m.y - c.rect.y) / c.rect.height : (m.x - c.rect.x) / c.rect.width;
				value = start + (end - start) * Mathf.Clamp(t, 0f, 1f);
			}
			return value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			return Slider("HorizontalSlider", position, value, leftValue, rightValue, false);
		}

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb)
		{
			return Slider("VerticalSlider", position, value, topValue, bottomValue, true);
		}

		static string Field(string kind, Rect position, string text, int maxLength, char mask)
		{
			text = text ?? "";
			Control c = Record(kind, position, mask == '\0' ? text : new string(mask, text.Length), null, true);
			if (pass == Phase.Keys && c.enabled && Is(c, focused))
			{
				foreach (char ch in Input.inputString)
					if (ch == '\b') { if (text.Length > 0) text = text.Substring(0, text.Length - 1); }
					else if ((ch != '\n' || kind == "TextArea") && (maxLength < 0 || text.Length < maxLength)) text += ch;
			}
			return text;
		}

		public static string TextField(Rect position, string text, GUIStyle style) { return Field("TextField", position, text, -1, '\0'); }
		public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) { return Field("PasswordField", position, password, -1, maskChar); }
		public static string TextArea(Rect position, string text, GUIStyle style) { return Field("TextArea", position, text, -1, '\0'); }
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) { return Field("TextArea", position, text, maxLength, '\0'); }

		public static void SetNextControlName(string name) { nextName = name; }

		public static void FocusControl(string name)
		{
			Control at;
			focused = name != null && named.TryGetValue(name, out at) ? at : null;
		}

		public static void BeginGroup(Rect position) { BeginGroup(position, null); }

		public static void BeginGroup(Rect position, Texture image)
		{
			if (image != null) DrawTexture(position, image);
			Frame outer = frames.Peek();
			frames.Push(new Frame { offset = new Vector2(outer.offset.x + position.x, outer.offset.y + position.y), clip = outer.clip });
		}

		public static void EndGroup() { if (frames.Count > 1) frames.Pop(); }

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			Frame outer = frames.Peek();
			frames.Push(new Frame
			{
				offset = new Vector2(outer.offset.x + position.x - scrollPosition.x, outer.offset.y + position.y - scrollPosition.y),
				clip = Clip(ToScreen(position))
			});
			// Returns scrollPosition unchanged and draws no scrollbars, so the view never scrolls
			// here, unlike Unity, where scrollbars, drags and the wheel move it; the alwaysShow
			// flags are ignored.
			return scrollPosition;
		}

		public static void EndScrollView() { EndGroup(); }
	}
}
