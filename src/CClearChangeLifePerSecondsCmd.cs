/*
 * Command that asks the target to remove its CStatusChangeLifeOverTime status, passing the source
 * actor.
 */
using UnityEngine;
public class CClearChangeLifePerSecondsCmd : CBaseCmd
{
  public CClearChangeLifePerSecondsCmd(CActor source) : base(source)
  {
  }

  public override void Execute(CActor actor)
  {
      actor.RemoveStatus<CStatusChangeLifeOverTime>(Source);
  }

}
