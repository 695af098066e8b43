/*
 * Provides a shared white texture: GetWhiteTextures lazily builds a 1x1 white one, and every
 * Update replaces the shared value with the inspector texture.
 */
using UnityEngine;

public class CStaticTextures : MonoBehaviour {

	public Texture2D m_whiteTexture;
	private static Texture2D WHITE_TEXTURE = null;
	public static Texture2D GetWhiteTextures(){
		if (WHITE_TEXTURE == null) {
			WHITE_TEXTURE = new Texture2D(1, 1);
			WHITE_TEXTURE.SetPixel(0, 0, Color.white);
			WHITE_TEXTURE.Apply();
		}
		return WHITE_TEXTURE;
	}
	// Update is called once per frame
	void Update () {
		if (WHITE_TEXTURE != m_whiteTexture) {
			WHITE_TEXTURE = m_whiteTexture;
		}
	}
}
