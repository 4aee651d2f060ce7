// Stand-in for Unity's UI (UnityEngine.UI), which can't run here: Slider and Text, with only the members the scripts use.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        float min, max = 1, current;

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        // Like the engine's slider, the value is clamped into the range and never throws, even while min > max.
        public float value { get { return current; } set { current = value < min ? min : value > max ? max : value; } }
    }

    public class Text : Component
    {
        string current;

        public string text
        {
            get { return current; }
            set
            {
                if (value != current) Debug.Log(gameObject.name + " reads \"" + value + "\"");
                current = value;
            }
        }
    }
}
