/*
 * MonoBehaviour whose Start and Update bodies are empty.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

    void Start()
    {
    }

    void Update()
    {
    }
}
