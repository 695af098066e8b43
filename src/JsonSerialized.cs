/*
 * Marker attribute for a field, property or class, allowed once per target.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field|AttributeTargets.Property|AttributeTargets.Class, AllowMultiple = false)]
public class JsonSerialized : Attribute
{
	public JsonSerialized()
	{
		
	}
}
