// Stand-in for the Unity engine's Event (UnityEngine): only the members the game calls.
// With no device there are no input events: each frame's OnGUI pass sees one Repaint event, so Event.current is never
// null during OnGUI.
namespace UnityEngine
{
    public class Event
    {
        private static Event s_current = new Event();

        public EventType type = EventType.Repaint;

        public static Event current
        {
            get { return s_current; }
        }

        // As in Unity, Repaint and Layout events cannot be used up; any other event becomes Used.
        public void Use()
        {
            if (type == EventType.Repaint || type == EventType.Layout) return;
            type = EventType.Used;
        }

        internal static void BeginFrame()
        {
            s_current = new Event();
        }
    }
}
