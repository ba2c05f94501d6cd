// Stand-in for Unity's UI (UnityEngine.UI): the widgets keep their state; nothing is drawn.
// A tap on a Button calls its onClick, which the scene wires as Unity's inspector would.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public System.Action onClick;
    }

    public class Image : Behaviour { }

    public class Slider : Behaviour
    {
        public float value;
    }
}
