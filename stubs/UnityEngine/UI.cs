// Stand-in for Unity's UI (UnityEngine.UI): the components the scripts set, keeping what they are given.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Material material { get; set; } = new Material();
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
