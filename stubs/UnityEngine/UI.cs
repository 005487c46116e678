// Stand-in of the Unity engine: the UI components the scripts use, and UnityEvent for a button's
// On Click.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction m_Calls;

        public void AddListener(UnityAction call)
        {
            m_Calls += call;
        }

        public void Invoke()
        {
            if (m_Calls != null)
                m_Calls();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public int fontSize = 14;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}
