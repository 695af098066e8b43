// Stand-in for the ManagedSteam Steamworks wrapper's exceptions (ManagedSteam.Exceptions): the ones the game catches
// around Steam.Initialize().
using System;

namespace ManagedSteam.Exceptions
{
    /// <summary>Steam.Initialize() was called while a Steam interface is still live.</summary>
    public class AlreadyLoadedException : Exception
    {
        public AlreadyLoadedException(string message) : base(message)
        {
        }
    }

    public class SteamInitializeFailedException : Exception
    {
        public SteamInitializeFailedException(string message) : base(message)
        {
        }
    }

    public class SteamInterfaceInitializeFailedException : Exception
    {
        public SteamInterfaceInitializeFailedException(string message) : base(message)
        {
        }
    }
}
