// The host's part of the start: Unity loads the game's first scene, whose objects set the game going, and then
// runs its frame loop. No class of src/ does this part; this builds what that scene holds, sets the values the
// scene holds for them, and runs the engine stand-in's loop.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 300;

        BuildFirstScene();
        EngineLoop.Run(frames);
        // Play ends: the scene's objects are disabled and destroyed, as when the player quits.
        EngineLoop.Reset();
        return 0;
    }

    /// <summary>
    /// One "GameState" object with the state machine, every game state, and the scene components the start reads,
    /// and the music director (the view BGMDirector). The GameState's components are all added before any wakes.
    /// </summary>
    public static GameObject BuildFirstScene()
    {
        GameObject scene = new GameObject("GameState");
        scene.SetActive(false);

        scene.AddComponent<NetworkView>();
        scene.AddComponent<CDontDestroyOnLoad>();
        scene.AddComponent<CGameState>().m_debug = true;
        foreach (Type state in typeof(CBaseGameState).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(CBaseGameState)) && !t.IsAbstract))
        {
            scene.AddComponent(state);
        }
        scene.AddComponent<CSteam>();
        scene.AddComponent<CConnectionTest>();
        scene.AddComponent<CWidgetDrawer>();
        scene.AddComponent<CNetwork>();
        scene.AddComponent<CLevelLoaderHelper>();
        scene.AddComponent<CMouseCursor>();
        scene.AddComponent<CGameOptionController>();
        scene.AddComponent<CMixDirector>();
        scene.AddComponent<CFMODManager>();
        scene.AddComponent<CAchievement>();
        scene.GetComponent<CNetworkedGameState>().m_gameAnnounceBox = (GameObject)Resources.Load("GameAnnounceBox");

        // The music director and its themes, the scene's other object; its view holds an id, as a scene's views do.
        GameObject music = (GameObject)GameObject.Instantiate(Resources.Load("BGMDirector"));
        music.networkView.viewID = Network.AllocateViewID();

        // The master server, NAT facilitator and connection tester are settings: a run points them at this machine.
        scene.GetComponent<CBootstrapState>().m_usePrilalioMasterServer = false;
        MasterServer.ipAddress = Network.natFacilitatorIP = Network.connectionTesterIP = "127.0.0.1";

        // A rig (a machine set up by a rig.txt in the working folder) holds the rig's configuration too.
        if (File.Exists("rig.txt"))
        {
            scene.AddComponent<CRigConfiguration>();
        }

        scene.SetActive(true);
        return scene;
    }
}
