// Stand-in for the Unity engine (UnityEngine.UI and Canvas): uGUI components as plain state. Written for this project; no renderer.
namespace UnityEngine.UI
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class Selectable : UIBehaviour
    {
    }

    public abstract class Graphic : UIBehaviour
    {
        Color m_Color = Color.white;

        // Unity gives every Graphic a RectTransform; here a plain Transform is swapped for one on first use.
        public RectTransform rectTransform
        {
            get { return (RectTransform)gameObject.AddComponent(typeof(RectTransform)); }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        string m_Text = string.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }
    }

    public class Image : MaskableGraphic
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

    public class Slider : Selectable
    {
        float m_Value;

        // minValue 0 and maxValue 1, as a default Unity slider.
        public virtual float value
        {
            get { return m_Value; }
            set { m_Value = Mathf.Clamp01(value); }
        }
    }

    public class Toggle : Selectable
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
