using UnityEngine;

public class CScoreDataSetter : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}

    // Update is called once per frame
    void Update () {

    }
}
