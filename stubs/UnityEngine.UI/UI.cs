// Stand-in for the Unity engine's uGUI components the scripts use (Text, Scrollbar, CanvasGroup):
// their state only; nothing is drawn.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true, blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { }
    public class Text : Graphic { public string text = string.Empty; }
    public class RawImage : Graphic { public Texture texture; }
    public class Selectable : Behaviour { }
    public class Scrollbar : Selectable { public float value; }
}
