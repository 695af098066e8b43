/*
 * Wraps a two-argument callback together with a predicate that reports whether the callback's
 * context still holds. Exec logs a message and then invokes the callback, and IsInContext runs the
 * predicate again on every read.
 */
using System;
using UnityEngine;

public class CBackEndCallback<T, K> : IBackEndCallback<T, K>
{
    private Action<T, K> m_callback;
    private Func<bool> m_contextAnaliser;

    public CBackEndCallback(Action<T, K> callback, Func<bool> contextAnaliser)
    {
        m_callback = callback;
        m_contextAnaliser = contextAnaliser;
    }

    public override bool Equals(object obj)
    {
        CBackEndCallback<T, K> other = obj as CBackEndCallback<T, K>;
        if (other != null)
        {
            // Delegate equality compares target and method, so two wrappers around the same method
            // on the same object count as equal whatever their predicates.
            return other.m_callback == m_callback;
        }

        // Anything that is not this wrapper type falls back to reference equality.
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public void Exec(T t, K k)
    {
        Debug.Log("CAAAAAAAAAAAALLLLLLLLLLLLLLBACK");
        m_callback(t, k);
    }

    public bool IsInContext
    {
        get { return m_contextAnaliser(); }
    }
}
