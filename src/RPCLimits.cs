/*
 * Each instance registers a logger with the shared static Test event in Awake. Pressing S in any
 * instance's Update triggers it, and the registered loggers print their object names.
 */
using UnityEngine;

public class RPCLimits : MonoBehaviour {

    public static BackEndEvents.Ev Test = new BackEndEvents.Ev();

    void Awake()
    {
        Test.Register( () => { Debug.Log("Trigged " + gameObject.name); } );
    }

	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.S))
        {
            Test.Trigger();
        }


        if (Input.GetKeyDown(KeyCode.P))
        {

        }

        if (Input.GetKeyDown(KeyCode.G))
        {
            
        }

	}
}
