using UnityEngine;

public class CDestroyOnLoad : CCriticalComponent {

	// Use this for initialization
	void Awake () {
        // Removes the whole object as soon as it wakes, so it exists only in the editor scene.
        GameObject.Destroy(gameObject);
	}
}
