// Stand-in for the Behave runtime's BehaveResult (Behave.Runtime): only the members the game calls.
// src/CBehaviour.cs spells the results SUCCESS/FAILURE/ERROR, the other files Success/Failure: one enum
// serves both, the two spellings of a result being the same value.
namespace Behave.Runtime
{
    public enum BehaveResult
    {
        Success,
        Failure,
        ERROR,
        SUCCESS = Success,
        FAILURE = Failure
    }
}
