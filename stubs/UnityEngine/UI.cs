// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): buttons, texts, input fields,
// toggles and scrollbars that keep their values and call their listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Imitates Unity's events and UI widgets. Widgets hold plain values, and Toggle and Scrollbar
    /// call their listeners only when the stored value changes.
    /// </summary>
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            foreach (var l in listeners.ToArray()) l();
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0)
        {
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class RawImage : Graphic { }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Behaviour
    {
        public string text = "";
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        /// <summary>
        /// This does nothing in the stub, whereas Unity's InputField takes keyboard focus and
        /// starts editing.
        /// </summary>
        public void ActivateInputField() { }
    }

    public class Toggle : Behaviour
    {
        [SerializeField] private bool isOnValue = true;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public bool isOn
        {
            get => isOnValue;
            set
            {
                if (isOnValue == value) return;
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Scrollbar : Behaviour
    {
        [SerializeField] private float valueField;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float value
        {
            get => valueField;
            set
            {
                value = Mathf.Clamp(value, 0, 1);
                if (valueField == value) return;
                valueField = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
