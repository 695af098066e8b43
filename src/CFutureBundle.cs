/*
 * Reports ready only once every added future's IsReady returns true; with no futures added,
 * IsReady is true.
 */
using System.Collections.Generic;

public class CFutureBundle
{
    private List<IFuture> m_allCompleted = new List<IFuture>();

    public void AddFuture(IFuture f)
    {
        m_allCompleted.Add(f);
    }

    public bool IsReady
    {
        get
        {
            foreach (IFuture future in m_allCompleted)
            {
                if (!future.IsReady())
                    return false;
            }
            return true;
        }
    }
}
