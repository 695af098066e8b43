/// <summary>
/// A volume mix: one float per sorted FMOD category, plus a final slot for master volume. A mix can
/// be built from separate effects and music levels, from a snapshot's category list, or as a copy
/// of another mix. Mixes can then be combined by multiplying, blended with Interpolate, and pushed
/// to FMOD with Apply. Every mix assumes the category count has not changed since it was built,
/// because the operations index the arrays in parallel.
/// </summary>
public class CMix
{
	public CMix( float p_fxVolume, float p_musicVolume )
	{
		InitVolumeArray(p_fxVolume);
		
		// The master slot is the last index. Example: with 3 categories the array has length 4,
		// and index 3 holds master. Here master is set to 1 and the effects level is kept only for
		// non-music categories.
		m_volumes[CFMODManager.GetSortedCategories().Length] = 1.0f;	
		int musicIndex = CFMODManager.GetCategoryIndex( "MUSIC" );
		if ( musicIndex != -1 )
		{
			m_volumes[ musicIndex ] = p_musicVolume; 
		}		
	}
	
	public CMix( CSnapshot p_snap )
	{
		// Categories the snapshot does not list keep a volume of 1.
		InitVolumeArray(1);
		
		m_volumes[CFMODManager.GetSortedCategories().Length] = p_snap.m_snapInfo.m_masterVolume;
		
		int numCategories = p_snap.m_snapInfo.m_categories.Length;
		
		for (int i = 0; i < numCategories; i++)
		{
			int index = CFMODManager.GetCategoryIndex( p_snap.m_snapInfo.m_categories[i] );
			// A snapshot category unknown to FMOD (index -1) is skipped.
			if ( index < 0 )
			{
				continue;
			}
			m_volumes[ index ] = p_snap.m_snapInfo.m_volumes[ i ]; 
		}
	}
	
	public CMix( CMix p_other )
	{
		int numDimensions = p_other.m_volumes.Length;
		m_volumes = new float[numDimensions];
		
		System.Array.Copy( p_other.m_volumes, m_volumes, numDimensions );	
	}
	
	private void InitVolumeArray( float p_volume )
	{
		int numCategories = CFMODManager.GetSortedCategories().Length + 1;
		
		m_volumes = new float[numCategories];
		
		for ( int i = 0; i < numCategories; i++ )
		{
			m_volumes[i] = p_volume;
		}
	}
	
	public void Accumulate( CMix p_other, float p_weight )
	{
		int numEntries = m_volumes.Length;
		
		for ( int i = 0; i < numEntries; i++ )
		{
			// Multiplies rather than adds. Example: 0.8 with another mix's 0.5 at weight 1 gives
			// 0.4.
			m_volumes[i] *= (p_other.m_volumes[i]*p_weight);
		}
	}
	
	public void Apply()
	{
		// Master is applied on its own. The loop stops before it, so category indices match FMOD's
		// sorted order.
		int masterIndex = m_volumes.Length - 1;
		
		CFMODManager.SetVolume( m_volumes[ masterIndex ] );
		
		for ( int i = 0; i < masterIndex ; i++ )
		{
			CFMODManager.SetCategoryVolume( i, m_volumes[i] );
		}		
	}
	
	public float[] GetVolumes()
	{
		// Returns the live array, so changes made by the caller alter this mix.
		return m_volumes;
	}
	
	public static void Interpolate( CMix p_output, CMix p_from, CMix p_to, float p_percent )
	{
		int length = p_output.m_volumes.Length;
		
		for ( int i = 0; i < length; i++ )
		{
			// Linear blend. Example: from 1.0 to 0.5 at percent 0.25 gives 0.875. p_output may be
			// the same object as p_from or p_to, since each slot is read before it is written.
			p_output.m_volumes[i] = (p_from.m_volumes[i] * (1-p_percent) + p_to.m_volumes[i]*p_percent);
		}
	}
	
	private float[] m_volumes;
}
