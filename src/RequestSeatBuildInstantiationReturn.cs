/// <summary>
/// Carries the hero built for a seat back as an asynchronous success result, and describes it by
/// its full object name.
/// </summary>
public class RequestSeatBuildInstantiationReturn : CAsyncSuccessObject
{
    public CHeroActor m_hero;
    public RequestSeatBuildInstantiationReturn(CHeroActor p_hero)
    {
        m_hero = p_hero;
    }

    public override string ToString()
    {
        return "The hero " + CUnityUtils.GetFullGameObjectName(m_hero.gameObject) + " was built by the client.";
    }
}
