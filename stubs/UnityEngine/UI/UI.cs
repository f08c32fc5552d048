// Stand-in for Unity's UI (UnityEngine.UI Text, Slider, Button, Image) and the UnityEvent that a
// Button calls when it is clicked. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) { calls.Add(call); }

        public void Invoke() { foreach (UnityAction call in calls) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>The value stays within minValue..maxValue, also when a bound changes.</summary>
    public class Slider : Behaviour
    {
        float min, max = 1, current;

        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }
        public float value { get => current; set => current = value < min ? min : value > max ? max : value; }
    }
}
