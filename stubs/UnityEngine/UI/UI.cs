// Stand-in for the Unity engine's UI (UnityEngine.UI): Text and Image hold state; a change is
// printed as a screen line.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = "";

        public string text { get { return shown; } set { if (shown != value) Engine.Log(name + " text: " + value); shown = value; } }
    }

    public class Image : Behaviour
    {
        Sprite picture;

        public Sprite sprite { get { return picture; } set { if (picture != value) Engine.Log(name + " image: " + value); picture = value; } }
    }
}
