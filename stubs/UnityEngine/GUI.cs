// A stand-in for the Unity engine: IMGUI. Nothing is drawn; labels are recorded for the host's
// screen listing, buttons answer the host's presses and text fields take what the host types.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum TextClipping { Overflow, Clip }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }

    public class GUIStyleState
    {
        public Color textColor = Color.white;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
        public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public RectOffset border = new RectOffset(), padding = new RectOffset(), margin = new RectOffset(), overflow = new RectOffset();
        public int fontSize;
        public FontStyle fontStyle;
        public Font font;
        public TextAnchor alignment;
        public bool wordWrap, richText = true, stretchWidth = true, stretchHeight;
        public float fixedWidth, fixedHeight;
        public TextClipping clipping;
        public Vector2 contentOffset;
        public string name = "";
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
            onNormal = Copy(other.onNormal); onHover = Copy(other.onHover); onActive = Copy(other.onActive); onFocused = Copy(other.onFocused);
            border = other.border; padding = other.padding; margin = other.margin; overflow = other.overflow;
            fontSize = other.fontSize; fontStyle = other.fontStyle; font = other.font; alignment = other.alignment;
            wordWrap = other.wordWrap; richText = other.richText; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; clipping = other.clipping; name = other.name;
        }
        static GUIStyleState Copy(GUIStyleState s) => new GUIStyleState { textColor = s.textColor, background = s.background };
        /// <summary>
        /// Unity looks the name up among the current skin's styles; this stub returns a blank new
        /// style that carries only the name.
        /// </summary>
        public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
        /// <summary>
        /// Unlike Unity, which measures the text with the style's font, the size here is an
        /// estimate: each character counts 0.6 of the font size (at least 12) wide, and the line is
        /// 1.4 of it high. "Hello" at fontSize 0 gives 5 × 12 × 0.6 = 36 by 16.8.
        /// </summary>
        public Vector2 CalcSize(GUIContent content) => new Vector2((content?.text?.Length ?? 0) * Math.Max(fontSize, 12) * 0.6f, Math.Max(fontSize, 12) * 1.4f);
        /// <summary>
        /// The width is ignored, so word-wrapped text still gets the height of one line, unlike
        /// Unity.
        /// </summary>
        public float CalcHeight(GUIContent content, float width) => CalcSize(content).y;
    }

    public class GUIContent
    {
        public string text, tooltip;
        public Texture image;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(Texture image) { this.image = image; }
        public static GUIContent none => new GUIContent("");
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle box = new GUIStyle(), button = new GUIStyle(), label = new GUIStyle(), textField = new GUIStyle(), textArea = new GUIStyle();
        public GUIStyle toggle = new GUIStyle(), window = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
        public GUIStyle verticalScrollbar = new GUIStyle(), horizontalScrollbar = new GUIStyle(), scrollView = new GUIStyle();
        public Font font;
    }

    public class Event
    {
        public EventType type = EventType.Repaint;
        public KeyCode keyCode;
        public char character;
        public Vector2 mousePosition;
        public int button;
        public bool shift, control, alt;
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
        public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag;
        public void Use() { type = EventType.Used; }
        /// <summary>
        /// Never null here and a Repaint event by default, whereas Unity gives null outside an
        /// OnGUI pass.
        /// </summary>
        public static Event current { get; internal set; } = new Event();
    }

    public sealed class GUILayoutOption { internal GUILayoutOption() { } }

    public static class GUIUtility
    {
        public static int hotControl, keyboardControl;
        public static Vector2 GUIToScreenPoint(Vector2 p) => p;
        public static Vector2 ScreenToGUIPoint(Vector2 p) => p;
    }

    public static class GUILayoutUtility
    {
        public static Rect GetLastRect() => GUI.lastRect;
        public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => new Rect(0, 0, width, height);
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        static GUISkin defaultSkin;
        public static GUISkin skin { get => defaultSkin ??= ScriptableObject.CreateInstance<GUISkin>(); set => defaultSkin = value; }
        public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
        public static bool enabled = true, changed;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        internal static Rect lastRect;

        static string pendingPress, pendingText;
        static List<(Rect rect, string text)> labelsThisFrame = new List<(Rect, string)>(), labelsLastFrame = new List<(Rect, string)>();
        static string nextControlName, focusedControl = "";
        static bool pendingAnyField;

        /// <summary>The host: the IMGUI button (or toggle) of this text is pressed in the next OnGUI pass.</summary>
        public static void Press(string text) => pendingPress = text;
        /// <summary>The host: the next named text field takes this text (any field, a frame later), and gets the focus.</summary>
        public static void Type(string text) => pendingText = text;

        internal static void EndFrame()
        {
            (labelsLastFrame, labelsThisFrame) = (labelsThisFrame, labelsLastFrame);
            labelsThisFrame.Clear();
            pendingPress = null;
            nextControlName = null;
            if (pendingText != null) pendingAnyField = true;
            Event.current = new Event();
        }
        static readonly KeyCode[] Keys = Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>().Where(k => k != KeyCode.None && k < KeyCode.Mouse0).ToArray();
        /// <summary>
        /// Only a KeyDown event is made, for the first key in enum order that went down this frame.
        /// Mouse presses and typed characters never become events here, unlike Unity.
        /// </summary>
        internal static Event NextEvent()
        {
            var key = Keys.FirstOrDefault(k => Input.GetKeyDown(k));
            return key != KeyCode.None ? new Event { type = EventType.KeyDown, keyCode = key } : new Event();
        }
        internal static void BeginFrame() => Event.current = NextEvent();

        internal static void Record(Rect rect, string text)
        {
            lastRect = rect;
            if (string.IsNullOrEmpty(text)) return;
            labelsThisFrame.Add((rect, text));
            Engine.GuiLabels.Add((Engine.CurrentGuiOwner?.name ?? "", text));
        }

        /// <summary>
        /// Unity fires a button on a mouse click inside its rect. Here it fires only for the host's
        /// Press text, compared after trimming. A button with no text fires if its rect holds the
        /// centre of a label of that text drawn the frame before. The first match clears the press,
        /// so one Press hits one control.
        /// </summary>
        static bool Pressed(Rect rect, string text)
        {
            lastRect = rect;
            if (!string.IsNullOrEmpty(text)) Engine.GuiLabels.Add((Engine.CurrentGuiOwner?.name ?? "", text)); // a button's or toggle's text is drawn too
            if (pendingPress == null || !enabled) return false;
            bool hit = text != null && text.Trim() == pendingPress.Trim()
                || string.IsNullOrEmpty(text) && rect.width > 0 && labelsLastFrame.Any(l => l.text.Trim() == pendingPress.Trim() && rect.Contains(l.rect.center));
            if (hit) pendingPress = null;
            return hit;
        }

        /// <summary>
        /// Unity edits the field from the keyboard. Here the value is replaced only by the host's
        /// Type text, which is taken by a field named with SetNextControlName or, a frame after
        /// Type, by whichever field comes first.
        /// </summary>
        static string Field(string text)
        {
            string name = nextControlName;
            nextControlName = null;
            if (pendingText != null && (name != null || pendingAnyField))
            {
                text = pendingText;
                pendingText = null;
                pendingAnyField = false;
                focusedControl = name ?? "";
            }
            return text ?? "";
        }

        public static void Label(Rect position, string text) => Record(position, text);
        public static void Label(Rect position, string text, GUIStyle style) => Record(position, text);
        public static void Label(Rect position, GUIContent content) => Record(position, content?.text);
        public static void Label(Rect position, GUIContent content, GUIStyle style) => Record(position, content?.text);
        public static void Label(Rect position, Texture image) { }
        public static void Box(Rect position, string text) => Record(position, text);
        public static void Box(Rect position, string text, GUIStyle style) => Record(position, text);
        public static void Box(Rect position, GUIContent content) => Record(position, content?.text);
        public static void Box(Rect position, GUIContent content, GUIStyle style) => Record(position, content?.text);
        public static bool Button(Rect position, string text) => Pressed(position, text);
        public static bool Button(Rect position, string text, GUIStyle style) => Pressed(position, text);
        public static bool Button(Rect position, GUIContent content) => Pressed(position, content?.text);
        public static bool Button(Rect position, GUIContent content, GUIStyle style) => Pressed(position, content?.text);
        public static bool Button(Rect position, Texture image) => Pressed(position, null);
        public static bool Toggle(Rect position, bool value, string text) => Pressed(position, text) ? !value : value;
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Pressed(position, text) ? !value : value;
        public static string TextField(Rect position, string text) => Field(text);
        public static string TextField(Rect position, string text, GUIStyle style) => Field(text);
        /// <summary>
        /// Unlike in Unity, the area cannot be edited: its text is listed as a label, and Type text
        /// never reaches it.
        /// </summary>
        public static string TextArea(Rect position, string text) { Record(position, text); return text; }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
        public static void SetNextControlName(string name) => nextControlName = name;
        public static string GetNameOfFocusedControl() => focusedControl;
        public static void FocusControl(string name) => focusedControl = name ?? "";
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { Record(clientRect, text); func(id); return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { func(id); return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content) { func(id); return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content, GUIStyle style) { func(id); return clientRect; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => scrollPosition;
        public static void EndScrollView() { }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => value;
    }

    public static class GUILayout
    {
        static readonly GUILayoutOption option = new GUILayoutOption();
        /// <summary>
        /// Every layout control gets the same rect, where Unity places them one after another. So a
        /// GUILayout button with no text can match any GUILayout label of the pressed text.
        /// </summary>
        static Rect Next => new Rect(0, 0, 100, 20);
        public static GUILayoutOption Width(float width) => option;
        public static GUILayoutOption Height(float height) => option;
        public static GUILayoutOption MinWidth(float width) => option;
        public static GUILayoutOption MaxWidth(float width) => option;
        public static GUILayoutOption MinHeight(float height) => option;
        public static GUILayoutOption MaxHeight(float height) => option;
        public static GUILayoutOption ExpandWidth(bool expand) => option;
        public static GUILayoutOption ExpandHeight(bool expand) => option;

        public static void Label(string text, params GUILayoutOption[] options) => GUI.Record(Next, text);
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Record(Next, text);
        public static void Label(GUIContent content, params GUILayoutOption[] options) => GUI.Record(Next, content?.text);
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Record(Next, content?.text);
        public static void Label(Texture image, params GUILayoutOption[] options) { }
        public static void Box(string text, params GUILayoutOption[] options) => GUI.Record(Next, text);
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Record(Next, text);
        public static void Box(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Record(Next, content?.text);
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(Next, text);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Next, text);
        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Next, content);
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => GUI.Toggle(Next, value, text);
        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Toggle(Next, value, text);
        public static string TextField(string text, params GUILayoutOption[] options) => GUI.TextField(Next, text);
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.TextField(Next, text);
        public static string TextArea(string text, params GUILayoutOption[] options) => GUI.TextArea(Next, text);
        public static string TextArea(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.TextArea(Next, text);
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => value;
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void BeginArea(Rect screenRect, GUIStyle style) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) => scrollPosition;
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) => scrollPosition;
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) { func(id); return screenRect; }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, GUIStyle style, params GUILayoutOption[] options) { func(id); return screenRect; }
    }
}
