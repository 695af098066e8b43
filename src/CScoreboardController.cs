/*
 * Base component that fills a three-player stats table whose labels are tagged by stat name and
 * player index. Names get a fixed color per slot. Each stat row shows this result's three values
 * with the largest highlighted by a separate shadow list, plus their sum under Partial and the
 * accumulated result's sum under Total. Both results must hold at least three entries in every
 * array.
 */
using UnityEngine;
using System.Collections.Generic;

public class CScoreboardController : CBaseWidgetComponent<CWidget>
{
    public List<CTextShadowInfo> m_normalValueOnTableShadow;
    public List<CTextShadowInfo> m_biggestValueOnTableShadow;

	/// <summary>
	/// Names come from result only; accBlockResult feeds only the Total labels.
	/// </summary>
	protected void SetTableValues(CBlockResult result, CBlockResult accBlockResult)
	{
		for ( int i = 0; i < 3; i++ )
		{
			Widget.ExecuteOnTagged<CLabel>("ProfileName" + i, (label) => 
			{
				label.TextCode = "<" + result.ProfileName[i];
				label.m_desiredColor = COLORS[i];
			});
		}
		
		SetValues( "Damage", result.DamageDone, accBlockResult.DamageDone );
		SetValues( "EnemyKills", result.EnemyKills, accBlockResult.EnemyKills );
        SetValues( "Downed", result.DownedCount, accBlockResult.DownedCount );
		SetValues( "Deaths", result.Deaths, accBlockResult.Deaths );
        SetValues( "Revives", result.FriendsRevived, accBlockResult.FriendsRevived );
        SetValues( "Special", result.SpecialKills, accBlockResult.SpecialKills );		
        SetValues( "Elite", result.EliteKills, accBlockResult.EliteKills );		
        SetValues( "Gold", result.Coins, accBlockResult.Coins );
    }

    /// <summary>
    /// Color per player slot, indexed 0 to 2.
    /// </summary>
    static List<Color> COLORS = new List<Color> { new Color( 240f / 255, 20f / 255, 20f / 255, 1f ), 
												  new Color( 40f / 255, 120f / 255, 230f / 255, 1f ), 
												  new Color( 240f / 255, 180f / 255, 5f / 255, 1f ) };
    
    /// <summary>
    /// Example for tag Damage with values 3, 7, 7: labels Damage0 to Damage2 show them, and the
    /// biggest is 7, so Damage1 and Damage2 both get the biggest-value shadows. DamagePartial shows
    /// 17 and DamageTotal the accumulated sum.
    /// </summary>
    void SetValues(string tag, int[] values, int[] accValues)
    {
        string notSettedName = string.Empty;

        // Starting at int.MinValue keeps all-negative rows correct.
        int biggest = int.MinValue;
        for (int i = 0; i < 3; ++i)
        {
            Widget.ExecuteOnTagged<CLabel>( tag + i, ( label ) =>
                {
                    label.TextCode = "<" + values[i];
                } );

            if (biggest < values[i])
            {
                biggest = values[i];
            }
        }

		// A second pass is needed because the biggest value is only known after the first loop.
		for ( int i = 0; i < 3; ++i )
        {
			Widget.ExecuteOnTagged<CLabel>(tag + i, label => 
			{
				if ( biggest == values[ i ] )
				{
					label.m_label.m_shadows = m_biggestValueOnTableShadow;
				}
				else
				{
					label.m_label.m_shadows = m_normalValueOnTableShadow;
				}
			});
		}
		
        Widget.ExecuteOnTagged<CLabel>(tag + "Partial", (label) =>
        {
            label.TextCode = "<" + (values[0] + values[1] + values[2]).ToString();
        });

        Widget.ExecuteOnTagged<CLabel>(tag + "Total", (label) =>
        {
            label.TextCode = "<" + (accValues[0] + accValues[1] + accValues[2]).ToString();
        });

        if (notSettedName != string.Empty)
        {
            Debug.LogWarning("Not Setted " + notSettedName);
        }
    }
}
