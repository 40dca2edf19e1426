// Stand-in for the engine's UI: a Text that holds its text and colour, and a Button that calls the
// public method it is wired to.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Button : Component
    {
        public MonoBehaviour target;
        public string method;

        public void Press() => Engine.Send(target, method);
    }
}
