// A stand-in for the Unity engine, not the engine: the immediate-mode GUI, drawn as lines of the frame's screen.
namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture " + image.name, position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("label " + text, position);
        }

        /// <summary>True when the frame's tap falls inside the rect; one tap clicks one button.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("button " + style.name, position);
            if (Engine.tap == null || !position.Contains(Engine.tap.Value))
            {
                return false;
            }
            Engine.tap = null;
            return true;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public float fixedWidth;
        public float fixedHeight;
    }
}
