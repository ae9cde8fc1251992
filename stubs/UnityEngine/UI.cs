// Stand-in for Unity's UI (UnityEngine.UI): the components the scripts set, keeping what they are given.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    // Without a material of its own, an Image draws with the default UI material that all Images share.
    public class Image : Behaviour
    {
        private static readonly Material s_defaultMaterial = new Material();
        private Material m_material;

        public Sprite sprite { get; set; }
        public Material material { get { return m_material ?? s_defaultMaterial; } set { m_material = value; } }
    }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class CanvasScaler : Behaviour
    {
        public float matchWidthOrHeight { get; set; }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            private readonly List<Action> m_listeners = new List<Action>();

            public void AddListener(Action call) { m_listeners.Add(call); }

            public void Invoke()
            {
                foreach (Action call in m_listeners.ToArray())
                {
                    call();
                }
            }
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}
