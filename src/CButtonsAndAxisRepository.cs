public class CButtonsAndAxisRepository
{
    private static CButtonsAndAxisRepository m_instance;

    private CButtonsAndAxisRepository()
    {

    }

    /// <summary>
    /// Static accessor that returns the shared instance, creating it on first use.
    /// </summary>
    public static CButtonsAndAxisRepository GetInstance()
    {
        if (m_instance == null)
            m_instance = new CButtonsAndAxisRepository();
        return m_instance;
    }

    private IInputButton GetInputButton(string btnName)
    {
        // Creates a new wrapper on every call; nothing is cached.
        return new CUnityInputButton(btnName);
    }
}
