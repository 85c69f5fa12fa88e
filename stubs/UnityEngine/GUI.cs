// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each call is recorded in
// Host.Drawn so the host can print the screen, and a button takes the host's tap.
namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        public static GUISkin skin = new GUISkin();

        public static void DrawTexture(Rect position, Texture image)
        {
            Host.Drawn.Add("texture " + image.name + " " + position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.Drawn.Add("label \"" + text + "\" " + position);
        }

        /// <summary>True for the first button drawn under this frame's tap, mapped through matrix.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.Drawn.Add("button " + style.name + " " + position);
            Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
            Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
            if (Host.tap is Vector3 tap && new Rect(min.x, min.y, max.x - min.x, max.y - min.y).Contains(tap))
            {
                Host.tap = null;
                return true;
            }
            return false;
        }
    }

    /// <summary>The host runs OnGUI once a frame, so each call is that frame's repaint.</summary>
    public class Event
    {
        public static Event current { get; } = new Event();
        public EventType type => EventType.Repaint;
    }

    public enum EventType
    {
        Repaint
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            fontSize = other.fontSize;
            font = other.font;
            normal.textColor = other.normal.textColor;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle { name = "label" };
        public GUIStyle[] customStyles = new GUIStyle[0];
    }
}
