// Stand-in for the Unity engine's ConnectionTesterStatus (UnityEngine): the connection tester's answer.
namespace UnityEngine
{
    public enum ConnectionTesterStatus
    {
        Undetermined = -1,
        PublicIPIsConnectable = 2,
        PublicIPPortBlocked = 3,
        PublicIPNoServerStarted = 4,
        LimitedNATPunchthroughSymmetric = 6
    }
}
