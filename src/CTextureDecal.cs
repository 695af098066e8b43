/*
 * Raycasts from this object along dir onto a single layer and spawns fading splat planes at the
 * hit, each with a random texture, scale and spin, then destroys itself after m_lifeTime.
 */
using UnityEngine;

public class CTextureDecal : MonoBehaviour {
	
	public Texture2D[] m_textures;
	
	public int m_minDrops;
	public int m_maxDrops;
	public float m_lifeTime;
	public float m_size = 1.0f;
	public CFadeOutPlane m_drop;
	
	public CTextureDecal ()
	{
	}
	
	public void Activate (Vector3 dir, LayerMask layer)
	{
		// Integer Random.Range excludes its maximum, so the count runs from m_minDrops to
		// m_maxDrops - 1.
		int drops = Random.Range(m_minDrops, m_maxDrops);
		// Every pass casts the same ray, so all drops land on one hit point.
		for(int i = 1; i <= drops; i++)
		{			
			RaycastHit hit;
			// Offset of splat to make dripping look more realistic			
			if (Physics.Raycast(transform.position, dir, out hit, Mathf.Infinity, 1 << layer.value))
			{
				// Lifts the plane 0.05 along the normal and turns its up axis onto the normal.
				CFadeOutPlane decal = (CFadeOutPlane)GameObject.Instantiate(m_drop, hit.point + hit.normal*0.05f, Quaternion.FromToRotation(Vector3.up, hit.normal));
			 	decal.GetComponent<MeshRenderer>().material.mainTexture = m_textures[Random.Range(0, m_textures.Length)];
				decal.transform.localScale = new Vector3 (decal.transform.localScale.x*m_size, decal.transform.localScale.y, decal.transform.localScale.z*m_size);
			// Rotation of splat effect
			    int angle = Random.Range(0, 359);
			    decal.transform.RotateAround(hit.point, hit.normal, angle);
				GameObject.Destroy(decal.gameObject, m_lifeTime);
			}
		}
		GameObject.Destroy(gameObject, m_lifeTime);
	} 
}
