// Stand-in for the Unity engine's AsyncOperation (UnityEngine): what Application.LoadLevelAsync returns.
// Done once the load happens (at the end of the frame); a coroutine yielding it waits until then.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction, IYieldWait
    {
        public bool isDone { get; internal set; }

        bool IYieldWait.KeepWaiting
        {
            get { return !isDone; }
        }
    }
}
