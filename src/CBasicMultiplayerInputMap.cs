/*
 * A MonoBehaviour whose Start and Update hooks are both empty, so it does nothing at runtime.
 */
using UnityEngine;

public class CBasicMultiplayerInputMap : MonoBehaviour
{
	

	private void Start ()
	{
	}
	

	private void Update ()
	{
	}
}
