/// <summary>
/// Left is 0, Center 1 and Right 2, so the default is Left.
/// </summary>
public enum EHorizontalAlign
{
        Left,
        Center,
        Right
}
