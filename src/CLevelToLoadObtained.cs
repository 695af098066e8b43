/*
 * Success result of an async request that carries the name of the level to load.
 */
using UnityEngine;

public class CLevelToLoadObtained : CAsyncSuccessObject
{
    public string m_levelName;
	public CLevelToLoadObtained (string p_levelName)
	{
        m_levelName = p_levelName;
	}
    
    public override string ToString()
    {
        return "The level to load is " + m_levelName;
    }
}
