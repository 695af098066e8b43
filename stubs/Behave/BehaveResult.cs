// Stand-in for the Behave runtime's BehaveResult (Behave.Runtime): only the members the game calls.
namespace Behave.Runtime
{
    public enum BehaveResult
    {
        Success,
        Failure,
        Running
    }
}
