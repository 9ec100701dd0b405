// Stand-in for the Unity engine: UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke()
        {
            try { foreach (UnityAction call in listeners.ToArray()) call(); }
            catch (System.Exception e) { Host.LogException(e, "a listener"); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// Here current is a fixed instance that cannot be set, while in Unity it is null until an
        /// EventSystem is enabled.
        /// </summary>
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
        public void SetNativeSize()
        {
            // Only sizeDelta is set, to the sprite rect in pixels, while Unity divides by pixels
            // per unit and collapses the anchors.
            if (sprite != null) GetComponent<RectTransform>().sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
        }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    /// <summary>The value is not clamped here: the scenes that set the ranges are not written.</summary>
    public class Slider : Selectable
    {
        public float value;
    }

    public class ScrollRect : Behaviour
    {
        public bool vertical = true;
    }
}
