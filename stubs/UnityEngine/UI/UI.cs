// Stand-in of the Unity engine: UnityEngine.UI (Text, Image, Slider).
// Nothing is drawn: each keeps what is set on it.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Setting minValue or maxValue here does not re-clamp value, unlike Unity's Slider, which
        /// does.
        /// </summary>
        public float minValue;
        public float maxValue = 1f;
        float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}
