/// <summary>
/// Super skill variants grouped by prefix: six MAGE, six WARRIOR and five ROGUE, valued in order
/// from MAGE_LINK_ARCANE at 0 to ROGUE_CRATE_HEAL at 16.
/// </summary>
public enum ESuperType
{
        MAGE_LINK_ARCANE,
        MAGE_LINK_LIFE,
        MAGE_HEAL,
        MAGE_HEAL_REVIVE,
        MAGE_UNITY_ELETRIC,
        MAGE_UNITY_INV,
        WARRIOR_CHARGE,
        WARRIOR_TAUNT,
        WARRIOR_BANNER_ENERGY,
        WARRIOR_BANNER_HEAL,
        WARRIOR_BANNER_RAGE,
        WARRIOR_SHOUT_NEVER_SURRENDER,
        ROGUE_BOMB,
        ROGUE_BOMB_HOLY,
        ROGUE_BLINK_DECOY,
        ROGUE_BLINK_SHADOW_RUN,
        ROGUE_CRATE_HEAL
}
