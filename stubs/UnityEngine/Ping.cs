// Stand-in for the Unity engine's Ping (UnityEngine): no ping is sent, so it is done at once and its time
// is -1, Unity's value for "no answer", saying that nothing was measured.
namespace UnityEngine
{
    public sealed class Ping
    {
        public Ping(string address)
        {
        }

        public bool isDone { get { return true; } }

        public int time { get { return -1; } }
    }
}
