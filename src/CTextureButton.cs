/*
 * A GUIElement subclass whose mouse-down handler does nothing.
 */
using UnityEngine;

public class CTextureButton : GUIElement 
{
	void OnMouseDown()
	{
	}	
}
