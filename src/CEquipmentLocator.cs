/*
 * Holds an attachment position on a GameObject for placing equipment.
 */
using UnityEngine;

public class CEquipmentLocator : MonoBehaviour 
{
	public EAttachmentPosition 	m_position;
}
