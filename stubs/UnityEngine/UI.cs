// Stand-in for the Unity engine (UnityEngine.UI and Canvas): uGUI components as plain state. Written for this project; no renderer.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        // Unity gives every Graphic a RectTransform; here a plain Transform is swapped for one on first use.
        public RectTransform rectTransform
        {
            get { return (RectTransform)gameObject.AddComponent(typeof(RectTransform)); }
        }

        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        string m_Text = string.Empty;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        // The RectTransform takes the sprite's size.
        public void SetNativeSize()
        {
            if (sprite != null)
            {
                rectTransform.sizeDelta = sprite.rect.size;
            }
        }
    }

    public class Slider : MonoBehaviour
    {
        float m_Value;

        // minValue 0 and maxValue 1, as a default Unity slider.
        public float value
        {
            get { return m_Value; }
            set { m_Value = Mathf.Clamp01(value); }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn { get; set; }
    }
}

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }
}
