// Stand-in for UnityEngine.UI: the UI components keep their state only; the player shows it.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float value;
        public float maxValue = 1;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
