/*
 * Splits the unit square into a row-major grid of equally sized frames, starting from the top row,
 * all with the same anchor.
 */
using UnityEngine;

public abstract class  CFrameStrip 
{
	public static CFrame[] Create(int horizontalLayers, int verticalLayers, EAnchor anchor)
	{
		return Create(horizontalLayers, verticalLayers, anchor, 0, 0);
	}
	
	public static CFrame[] Create(int horizontalLayers, int verticalLayers, EAnchor anchor, int horizontalWaste, int verticalWaste)
	{
		CFrame[] frames = new CFrame[verticalLayers * horizontalLayers];
		float frameWidth, frameHeight;
		int i, j;

		frameWidth = (1f-horizontalWaste)/horizontalLayers;
		frameHeight = (1f-verticalWaste)/verticalLayers;
		
		for(i=0; i<verticalLayers; i++)
		{
			for(j=0; j<horizontalLayers; j++)
			{
				// y is 1-(i+1)*height so that row 0 sits at the top: with two rows, row 0 spans y
				// 0.5 to 1.0.
				frames[i*horizontalLayers+j] = new CFrame(new Rect(j*frameWidth, 1-(i+1)*frameHeight, frameWidth, frameHeight), anchor);
			}
		}
		return frames;
	}
}
