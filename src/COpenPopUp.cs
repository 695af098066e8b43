using UnityEngine;

/// <summary>
/// MonoBehaviour whose Start and Update are empty, so it does nothing at runtime.
/// </summary>
public class COpenPopUp : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
	
	}

}
