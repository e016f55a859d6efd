// Stand-in for the Unity engine's uGUI components the scripts use (Text, Image, Scrollbar, CanvasGroup):
// their state only; nothing is drawn.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true, blocksRaycasts = true;
    }
    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = string.Empty; public int fontSize = 14; }
    public class Image : Graphic { public Sprite sprite; public float fillAmount = 1f; }
    public class RawImage : Graphic { public Texture texture; }
    public class Selectable : Behaviour { public bool interactable = true; }
    public class Button : Selectable { }
    public class Scrollbar : Selectable { public float value, size = 0.2f; }
    public class Slider : Selectable { public float value, minValue, maxValue = 1f; }
}
