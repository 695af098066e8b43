/*
 * Static helpers for floored remainders, weight normalization, rectangle overlap, random
 * permutations and degree-to-radian conversion; each method works only on its arguments.
 */
using UnityEngine;
using System.Collections.Generic;

public class CCriticalMath
{
    public static float Remainder(float p_dividend, float p_divisor)
    {
        // This is a floored remainder, so the result takes the divisor's sign: Remainder(-1, 360)
        // = -1 - (-1)*360 = 359, where % would give -1.
        return p_dividend - Mathf.Floor(p_dividend/p_divisor) * p_divisor;
    }

	public static void NormalizeWeights( ref IList<float> ws )
	{
		// Weights are scaled in place to sum to 1, so {1, 3} becomes {0.25, 0.75}; a zero sum
		// makes every entry NaN or infinite.
		float sum = 0.0f;
		for(int i = 0; i < ws.Count; ++i)
		{
			sum += ws[i];
		}

		for(int i = 0; i < ws.Count; ++i)
		{
			ws[i] = ws[i] / sum;
		}
	}

	public static void Intersection(ref Rect originalRect, ref Rect clippingRect, ref Rect outRect)
    {
        float xMin = Mathf.Max(originalRect.x, clippingRect.x); 
        float yMin = Mathf.Max(originalRect.y, clippingRect.y);

        // Edges that only touch count as overlapping and give a zero-width or zero-height result.
        if( clippingRect.xMin <= originalRect.xMax
        &&  clippingRect.xMax >= originalRect.xMin
        &&  clippingRect.yMin <= originalRect.yMax
        &&  clippingRect.yMax >= originalRect.yMin )
        {
	        // Original (0,0,10,10) and clip (5,5,10,10) give x=5, y=5, width 10-5=5 and height 5.
	        float xMax = Mathf.Min(originalRect.xMax, clippingRect.xMax);
	        float yMax = Mathf.Min(originalRect.yMax, clippingRect.yMax);

			outRect.x = xMin;
			outRect.y = yMin;
			outRect.width = xMax - xMin;
			outRect.height = yMax - yMin;
		}
		else
		{
			// With no overlap, the result keeps the larger minimum corner but has zero size.
			outRect.x = xMin; 
			outRect.y = yMin;
			outRect.width = 0;
			outRect.height = 0;
		}

    }

    public static bool Intersects(ref Rect originalRect, ref Rect clippingRect)
    {
        if(     clippingRect.xMin <= originalRect.xMax
        &&      clippingRect.xMax >= originalRect.xMin
        &&      clippingRect.yMin <= originalRect.yMax
        &&      clippingRect.yMax >= originalRect.yMin )
        {
            return true;
        }

        return false;
    }

    public static int[] BasicPermutation(int val)
    {
        int[] ret = new int[val];

        for(int c = 0; c < val; ++c)
        {
            ret[c] = c;
        }

        // Shuffles the identity array, so the result holds 0..val-1 in random order; a val of 0
        // gives an empty array.
        return Permutation(ret);
    }

    public static int[] Permutation(int[] vec)
    {
        List<int> buf = new List<int>();
        // The input is copied into a list, so the caller's array is left unchanged.
        buf.AddRange(vec);
        // Each position swaps with a random position at or below it, so the order is a uniform
        // shuffle.
        for(int i = buf.Count - 1; i > 0; --i)
        { 
            // Unity's integer Random.Range excludes its max, so i + 1 lets j be i itself.
            int j = Random.Range(0, i + 1);
            int tmp = buf[i];
            buf[i] = buf[j];
            buf[j] = tmp;
        }

        return buf.ToArray();
    }
	
	public static float ToRadians(float angle)
	{
		// For example, 180 gives PI.
		return angle * Mathf.PI / 180.0f;
	}
}
