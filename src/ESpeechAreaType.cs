/// <summary>
/// These values combine bitwise: ON_ENTER_AND_ON_EXIT equals ON_ENTER | ON_EXIT, 0x01 | 0x04 =
/// 0x05.
/// </summary>
public enum ESpeechAreaType
{
        NONE						= 0x00,
        ON_ENTER					= 0x01,
        ON_EXIT			            = 0x04,
        ON_ENTER_AND_ON_EXIT	    = 0x05

}
