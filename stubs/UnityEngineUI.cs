// Stand-in for UnityEngine.UI: the fields the scripts read and write, nothing drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
        public float fillAmount = 1f;
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        ToggleGroup mGroup;
        bool mOn;
        /// <summary>The change event, raised with the new value.</summary>
        public Action<bool> onValueChanged;

        public ToggleGroup group
        {
            get => mGroup;
            set { mGroup = value; value.toggles.Add(this); }
        }

        /// <summary>Turning one on turns the others of its group off.</summary>
        public bool isOn
        {
            get => mOn;
            set
            {
                if (mOn == value) return;
                mOn = value;
                if (value && mGroup) mGroup.toggles.Where(t => t != this).ToList().ForEach(t => t.isOn = false);
                onValueChanged?.Invoke(value);
            }
        }
    }

    public class ToggleGroup : Component
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        public IEnumerable<Toggle> ActiveToggles() => toggles.Where(t => t.isOn).ToList();
    }
}
