// Stand-in for the Unity engine's MasterServerEvent (UnityEngine): what OnMasterServerEvent reports.
namespace UnityEngine
{
    public enum MasterServerEvent
    {
        RegistrationFailedNoServer = 2,
        RegistrationSucceeded = 3,
        HostListReceived = 4
    }
}
