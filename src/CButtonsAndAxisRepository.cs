public class CButtonsAndAxisRepository
{
    private static CButtonsAndAxisRepository m_instance;

    private CButtonsAndAxisRepository()
    {

    }

    /// <summary>
    /// Instance method, so a caller needs an object before it can reach the shared one.
    /// </summary>
    public CButtonsAndAxisRepository GetInstance()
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
