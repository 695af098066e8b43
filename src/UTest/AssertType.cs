namespace UTest
{
    /// <summary>
    /// Which kind of assert failed.
    /// </summary>
    public enum AssertType 
    {
        EQUALITY,
        TRUTH
    }
}
