// A stand-in for the Unity engine: uGUI, TextMeshPro and the event system. Components hold their
// values; the host invokes buttons and sends pointer events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public Material material;
        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// Sets the alpha at once and ignores duration and ignoreTimeScale; Unity fades the canvas
        /// renderer's alpha over the duration and leaves color unchanged.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
        public void SetAllDirty() { }
    }
    public class MaskableGraphic : Graphic { public bool maskable = true; }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public Sprite sprite, overrideSprite;
        public Type type;
        public FillMethod fillMethod;
        public float fillAmount = 1;
        public bool preserveAspect, fillCenter = true;
        public Texture mainTexture => sprite?.texture;
        public void SetNativeSize() { if (sprite != null && rectTransform != null) rectTransform.sizeDelta = sprite.rect.size; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
        public Font font;
        public TextAnchor alignment;
        public FontStyle fontStyle;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        /// <summary>What a click does in Unity: nothing when not active or not interactable.</summary>
        public void Press() { if (isActiveAndEnabled && interactable) onClick.Invoke(); }
    }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public ScaleMode uiScaleMode;
        public Vector2 referenceResolution = new Vector2(800, 600);
        public float matchWidthOrHeight;
    }
    public class GraphicRaycaster : UIBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

    public class BaseEventData { public BaseEventData(EventSystem eventSystem) { } }
    public enum PointerButton { Left, Right, Middle }
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position, delta;
        public PointerButton button;
        public GameObject pointerEnter;
        public int clickCount = 1;
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        /// <summary>The host: the object the pointer is over now, if any.</summary>
        public GameObject pointerOver;
        protected virtual void OnEnable() { current = this; }
        public bool IsPointerOverGameObject() => pointerOver != null && pointerOver.activeInHierarchy;
        /// <summary>
        /// The pointer id is ignored, so one shared pointer answers for all ids, while Unity checks
        /// the given mouse or touch pointer.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) => IsPointerOverGameObject();
        public GameObject currentSelectedGameObject { get; private set; }
        /// <summary>
        /// Only stores the object, while Unity also sends a deselect event to the previous
        /// selection and a select event to the new one.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;

        /// <summary>The host: moves the pointer onto a UI object (or off, with null), sending exit and enter.</summary>
        public void PointAt(GameObject target)
        {
            if (target == pointerOver) return;
            var data = new PointerEventData(this) { position = Input.mousePosition, pointerEnter = target };
            if (pointerOver != null) foreach (var h in pointerOver.GetComponents<IPointerExitHandler>()) h.OnPointerExit(data);
            pointerOver = target;
            if (target != null) foreach (var h in target.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
        }
    }
}

namespace TMPro
{
    using UnityEngine;
    using UnityEngine.UI;

    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, MidlineLeft = 8193, Midline = 8194 }
    [Flags] public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, UpperCase = 16 }
    public enum TextOverflowModes { Overflow, Ellipsis, Masking, Truncate, ScrollRect, Page, Linked }

    public class TMP_FontAsset : ScriptableObject { }

    public class TMP_Text : MaskableGraphic
    {
        string content = "";
        public virtual string text { get => content; set => content = value ?? ""; }
        public float fontSize = 36, fontSizeMin = 18, fontSizeMax = 72;
        public bool enableAutoSizing, enableWordWrapping = true, richText = true;
        public TMP_FontAsset font;
        public FontStyles fontStyle;
        public TextAlignmentOptions alignment = TextAlignmentOptions.TopLeft;
        public TextOverflowModes overflowMode;
        public int maxVisibleCharacters = 99999;
        public Vector4 margin;
        public float characterSpacing, lineSpacing;
        public void SetText(string value) => text = value;
        public void ForceMeshUpdate() { }
        /// <summary>
        /// Both sizes are estimates from the character count and the number of line breaks; Unity
        /// measures the laid-out glyphs of the font.
        /// </summary>
        public float preferredWidth => content.Length * fontSize * 0.5f;
        public float preferredHeight => fontSize * 1.2f * (1 + content.Count(c => c == '\n'));
    }
    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }

    /// <summary>Holds its text and shows it in textComponent; the host types into it (EndEdit).</summary>
    public class TMP_InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        public TMP_Text textComponent;
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent(), onSubmit = new SubmitEvent();
        string content = "";
        public string text
        {
            get => content;
            set
            {
                if (content == (value ?? "")) return;
                content = value ?? "";
                if (textComponent != null) textComponent.text = content;
                onValueChanged.Invoke(content);
            }
        }
        /// <summary>The host: the text typed in and Enter pressed, as a user edits the field.</summary>
        public void EndEdit(string typed)
        {
            text = typed;
            onSubmit.Invoke(content);
            onEndEdit.Invoke(content);
        }
    }
}
