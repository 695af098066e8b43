using UnityEngine;
/// <summary>
/// Event sent when the character build of a seat changes
/// </summary>
public class CBuildChangedEvent : CEvent
{
    public CCharacterBuildDefinition m_build;
    public CGameSeat m_seat;

    /// <summary>
    /// Initialize the seat and its new build
    /// </summary>
    /// <param name="sender">Widget that owns this event</param>
    /// <param name="p_seat">The seat whose build changed</param>
    /// <param name="p_build">The new build</param>
    public CBuildChangedEvent(CWidget sender, CGameSeat p_seat, CCharacterBuildDefinition p_build)
        : base(sender)
    {
        // Carries the seat together with its new build so listeners need no lookup.
        m_build = p_build;
        m_seat = p_seat;
    }
}
