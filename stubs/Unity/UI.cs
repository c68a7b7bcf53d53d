// Stands in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events) and event system (UnityEngine.EventSystems): widgets only hold values.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events { public delegate void UnityAction(); }

namespace UnityEngine.UI
{
    public abstract class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent
        {
            readonly List<Events.UnityAction> listeners = new List<Events.UnityAction>();
            public void AddListener(Events.UnityAction call) => listeners.Add(call);
            public void RemoveAllListeners() => listeners.Clear();
            public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
        }
        /// <summary>Listeners added at run time; a clone gets a fresh one.</summary>
        [NonSerialized] public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public float value, maxValue = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; set; }
        public EventSystem() { current = this; }
        /// <summary>There is no UI rendering, so nothing is under the pointer.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) => raycastResults.Clear();
    }

    public class PointerEventData
    {
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }
}
