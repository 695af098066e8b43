/*
 * Cycles a list of textures into the material's _MaskTex slot as a looping animation at 24 frames
 * per second.
 */
using UnityEngine;
using System;

public class CTextureArray: MonoBehaviour
{
    public System.Collections.Generic.List<Texture2D> textures;
    public int currentId;
    public int lastId = -1;
    public Material m_material;
    public CAnimation anim;

    void Start()
    {
        anim = new CFixedAnimation(0, textures.Count, (float)1.0 / 24, true);
    }

    void Update()
    {
        anim.Update(CCriticalTime.RealDeltaTime);
        currentId = UnityEngine.Mathf.Clamp(anim.CurrentFrame(),0, textures.Count - 1);
        // Sets the texture only when the frame changes; lastId starts at -1 so the first frame
        // always applies.
        if (currentId != lastId)
        {
            m_material.SetTexture("_MaskTex", textures[currentId]);
            lastId = currentId;

        }
    }
	public CTextureArray()
	{
	}
}
