// Stand-in for the Unity engine's NetworkConnectionError (UnityEngine): the outcome of a connection attempt.
namespace UnityEngine
{
    public enum NetworkConnectionError
    {
        NoError = 0,
        ConnectionFailed = 15,
        AlreadyConnectedToAnotherServer = 17,
        NATPunchthroughFailed = 73
    }
}
