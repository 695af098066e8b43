/*
 * Gives each helper in the scene a persistent, unique GUID string, even in edit mode. On Awake or
 * Reset it creates a GUID when the field is empty, or replaces it when another helper already
 * holds the same value.
 */
using System;
using UnityEngine;
using Pathfinding.Util;

[ExecuteInEditMode]
public class UnityReferenceHelper : MonoBehaviour
{
	[SerializeField]
	private string guid;

	public string GetGUID()
	{
		return this.guid;
	}

	public void Awake()
	{
		this.Reset();
	}
	
	public void Reset()
	{
		// A new GUID is created for a null or empty field, and the method returns without checking
		// for duplicates.
		if (this.guid == null || this.guid == string.Empty)
		{
			this.guid = Pathfinding.Util.Guid.NewGuid().ToString();
			UnityEngine.Debug.Log("Created new GUID - " + this.guid);
			return;
		}
		// Every loaded helper is compared. If another one holds the same GUID, for example a copy
		// of this object with the serialized field carried over, this one gets a new GUID.
		UnityReferenceHelper[] helpers = UnityEngine.Object.FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[];
		for (int i = 0; i < helpers.Length; i++)
		{
			UnityReferenceHelper unityReferenceHelper = helpers[i];
			if (unityReferenceHelper != this && this.guid == unityReferenceHelper.guid)
			{
				this.guid = Pathfinding.Util.Guid.NewGuid().ToString();
				UnityEngine.Debug.Log("Created new GUID - " + this.guid);
				return;
			}
		}
	}
}
