// Unity engine stand-in, continued: the two UI components that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Font font;
        public int fontSize;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void RemoveAllListeners()
            {
                listeners.Clear();
            }

            /// <summary>
            /// Calls the listeners as a click does; those added or removed meanwhile count from the
            /// next click.
            /// </summary>
            public void Invoke()
            {
                foreach (var call in listeners.ToArray())
                {
                    call();
                }
            }
        }
    }
}
