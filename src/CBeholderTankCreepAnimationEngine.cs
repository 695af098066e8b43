/// <summary>
/// Animation engine for the tank beholder creep that adds nothing to CBaseAnimationEngine2.
/// </summary>
public class CBeholderTankCreepAnimationEngine : CBaseAnimationEngine2
{
    public CBeholderTankCreepAnimationEngine()
    {
    }
}
