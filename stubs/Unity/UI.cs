// Stands in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events) and event system (UnityEngine.EventSystems): widgets only hold values.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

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
        public class SliderEvent : Events.UnityEvent<float> { }
        float current;
        public float maxValue = 1f;
        /// <summary>Raised when the value changes, by a drag or by code.</summary>
        [NonSerialized] public SliderEvent onValueChanged = new SliderEvent();
        public float value
        {
            get => current;
            // The value is stored as given; Unity's Slider clamps it to its minimum and maximum.
            set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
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

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        /// <summary>
        /// This constructor ignores the event system; Unity's BaseEventData keeps it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
    }

    public enum EventTriggerType { PointerDown = 2, PointerUp = 3 }

    /// <summary>Listeners for a press and a release of the pointer on its object.</summary>
    public class EventTrigger : Behaviour
    {
        public class TriggerEvent : Events.UnityEvent<BaseEventData> { }
        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }
        [NonSerialized] public List<Entry> triggers = new List<Entry>();
        void Execute(EventTriggerType id, BaseEventData eventData) { foreach (var e in triggers.ToArray()) if (e.eventID == id) e.callback.Invoke(eventData); }
        public void OnPointerDown(PointerEventData eventData) => Execute(EventTriggerType.PointerDown, eventData);
        public void OnPointerUp(PointerEventData eventData) => Execute(EventTriggerType.PointerUp, eventData);
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }
}
