/*
 * Wraps a serialized byte array as a Unity asset and exposes it through the Behave asset
 * interface, with a path that returns string.Empty.
 */
using Behave.Assets;
using System;
using UnityEngine;

[Serializable]
public class BehaveAsset : ScriptableObject, IBehaveAsset
{
    /// <summary>
    /// Hidden from the Inspector but still serialized, because it is public.
    /// </summary>
    [HideInInspector]
    public byte[] data;

    public byte[] Data
    {
        get
        {
            return this.data;
        }
        set
        {
            this.data = value;
        }
    }

    public string Path
    {
        get
        {
            return string.Empty;
        }
    }
}
