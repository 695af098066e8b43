/*
 * Extension helpers for Unity components and key codes. They include required-component lookups
 * that throw when the component is missing, searches up or across an object's hierarchy, and
 * key-code classification and conversion to characters.
 */
using UnityEngine;

namespace UnityEngine
{
	public class CRequiredComponentNotFound : System.Exception
	{
		string m_type;

		public CRequiredComponentNotFound(string type)
		{
			m_type = type;
		}

		/// <summary>
		/// The component name appears only in ToString; Message is not set.
		/// </summary>
		override public string ToString()
		{
			return "Component " + m_type + " is required but not found";
		}
	}

	public static class CExtensionMethods
	{
		public static T GetRequiredComponent<T>(this Component c) where T : Component
		{
			// Logs the owner's name before throwing, so the failing object can be found.
			T lResult = c.GetComponent<T>();
			
			if(lResult == null)
			{
				Debug.Log(c.name + " nao possui um componente " + typeof(T));
				throw new CRequiredComponentNotFound( typeof(T).ToString() );
			}
			
			return lResult;
		}

		public static T GetRequiredComponent<T>(this GameObject go) where T : Component
		{
			T lResult = go.GetComponent<T>();
			
			if(lResult == null)
			{
				Debug.Log(go.name + " nao possui um componente " + typeof(T));
				throw new CRequiredComponentNotFound( typeof(T).ToString() );
			}
			
			return lResult;
		}

		public static T GetComponentOnParent<T>(this GameObject go) where T : Component
		{
			Transform lt = go.transform;
			T lResult = null;
			// Checks the object itself first, then each parent in turn, returning the nearest
			// match or null after the root.
			while(lt != null)
			{
				lResult = lt.GetComponent<T>();
				if(lResult != null)
					return lResult;

				lt = lt.parent;
			}

			return null;
		}

		public static T[] GetComponentsOnWholeHierarchy<T>(this GameObject go)
			where T : Component
		{
            Transform lt = go.transform;
            Transform lRoot = go.transform;

            while (lt != null)
            {
                lRoot = lt;
                lt = lt.parent;
            }

            // Climbs to the topmost parent first, so the search also covers siblings and their
            // children; Unity skips inactive objects here by default.
            return lRoot.GetComponentsInChildren<T>();
		}

		public static bool IsChar(this KeyCode kc)
		{
			return (kc >= KeyCode.A && kc <= KeyCode.Z);
		}
		
		public static bool IsAlpha(this KeyCode kc)
		{
            // Both the top-row digits and the keypad digits count.
            return (kc >= KeyCode.Alpha0 && kc <= KeyCode.Alpha9) || (kc >= KeyCode.Keypad0 && kc <= KeyCode.Keypad9);
		}

        public static char ToChar(this KeyCode kc)
        {
            if (IsChar(kc))
            {
                // Letter key codes are contiguous, so KeyCode.C gives 'A' + 2 = 'C'; letters
                // always come out uppercase.
                return (char)('A' + (kc - KeyCode.A));
            }
            if (kc >= KeyCode.Alpha0 && kc <= KeyCode.Alpha9)
            {
                return (char)('0' + (kc - KeyCode.Alpha0));
            }
            if (kc >= KeyCode.Keypad0 && kc <= KeyCode.Keypad9)
            {
                // Keypad7 gives '0' + 7 = '7'.
                return (char)('0' + (kc - KeyCode.Keypad0));
            }

            // Any other key maps to '#'.
            return '#';
        }
	}
}
