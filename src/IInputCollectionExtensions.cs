/*
 * Tests whether two input collections share any basic button or any basic axis.
 */
using System.Collections.Generic;
using System.Linq;

public static class IInputCollectionExtensions
{
    public static bool Intersects(this IInputCollection a, IInputCollection b)
    {
        {
            List<IInputCollection> lowerElementsA = a.GetAllBasicButtons();
            List<IInputCollection> lowerElementsB = b.GetAllBasicButtons();

            // Contains uses each element's Equals, so separate objects wrapping the same button or
            // key still count as shared. Buttons are compared only with buttons and axes only with
            // axes.
            if (lowerElementsA.Any(obj => lowerElementsB.Contains(obj)))
            {
                return true;
            }
        }

        {
            List<IInputCollection> lowerElementsA = a.GetAllBasicAxis();
            List<IInputCollection> lowerElementsB = b.GetAllBasicAxis();

            if (lowerElementsA.Any(obj => lowerElementsB.Contains(obj)))
            {
                return true;
            }
        }

        return false;
    }
}
