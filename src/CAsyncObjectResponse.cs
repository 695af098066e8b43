/*
 * Success response that carries one arbitrary object, returned unchanged by GetObject.
 */
using System;

[SerializationIgnore]
public class CAsyncObjectResponse : CAsyncSuccessObject
{
    private object m_obj;

    public CAsyncObjectResponse(Object obj)
    {
        m_obj = obj;
    }

    public Object GetObject()
    {
        return m_obj;
    }
}
