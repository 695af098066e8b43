/*
 * Wraps WeakReference with a Target getter that casts the stored object to T; the serialization
 * constructor passes straight through to the base.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
public class CWeakReference<T> : WeakReference
{
    public CWeakReference(T target) :
	base( target )
    { }

    public CWeakReference(T target, bool trackResurrection) :
	base( target, trackResurrection )
    { }

    public CWeakReference(SerializationInfo info, StreamingContext context) :
	base( info, context )
    { }

    new public T Target
    {
	get
	{
	    return ( T ) base.Target;
	}
    }
}
