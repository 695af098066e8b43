// Stand-in for the Unity engine's yield instructions (UnityEngine): YieldInstruction, Coroutine,
// WaitForSeconds, WaitForEndOfFrame. EngineLoop resumes a coroutine as its yielded value asks.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    // Stand-in contract: a yielded object that keeps a coroutine waiting while KeepWaiting is true
    // (AsyncOperation; other stand-ins such as WWW may implement it).
    internal interface IYieldWait
    {
        bool KeepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal bool m_done;

        internal Coroutine()
        {
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
