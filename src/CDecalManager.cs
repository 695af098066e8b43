using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

//This group covers the most common steps when it comes to managing sets of textures.
//  - decal adding
//  - bake atlas
//  - bake lightmaps
public class CDecalManager : MonoBehaviour {

//=========================================================
//************************VARS*****************************
//=========================================================
    public GameObject m_plane;

    private bool m_isBaked; 

    /// <summary>
    /// Upper bound in pixels for one atlas side; each bake pack starts with this squared as its
    /// area budget.
    /// </summary>
    private static int m_atlasMaxSize = 2048;
    private static string m_shader = @"Critical/Transparent Geometry";


//=========================================================
//***********************CLASSES***************************
//=========================================================
    //This class is responsible for baking current object set into atlasing texture
    //It can be later used for checking which obeject is corresponding to which pack
    //This class is also containing all miscellaneous operations that needs to be done to
    //perform the atlasing process and the results is baking the fully packed mesh to the
    //external asset. THIS IS NOT A COMPONENT
    class BakeInstance {
        List<GameObject> m_members = new List<GameObject>();
        int m_atlasMaxSize;
        int m_totalArea;
        bool m_isBaked = false;

        /// <summary>
        /// Budget is the full square area, e.g. 2048 * 2048 = 4194304 pixels, reduced by each
        /// distinct texture added.
        /// </summary>
        public BakeInstance(int atlasMaxSize) {
            m_atlasMaxSize = atlasMaxSize;
            m_totalArea = m_atlasMaxSize * m_atlasMaxSize;
        }

        /// <summary>
        /// Returns false once the area budget is spent; the rejected member is not added, so the
        /// caller must start a new pack for it.
        /// </summary>
        public bool AddMember(GameObject member) {
            if(m_totalArea <= 0) return false;

            Texture2D tex = (Texture2D)member.renderer.sharedMaterial.mainTexture;

            // Members sharing a texture already in the pack cost no extra area, since PackTextures
            // gets the same texture again.
            bool isDuplicate = false;
            for(int i = 0; i < m_members.Count; i++) {
                if(m_members[i].renderer.sharedMaterial.mainTexture == tex) {
                    isDuplicate = true;
                    break;
                }
            }

            if(!isDuplicate) {
                int textureSize = tex.width * tex.height;
                m_totalArea -= textureSize;
                // Overflow clamps the budget to zero, so every later call on this instance returns
                // false at the first check.
                if(m_totalArea < 0) {
                    m_totalArea = 0;
                    return false;
                }
            }


            m_members.Add(member);
            return true;
        }

        public bool IsBaked() {
            return m_isBaked;
        }

        /// <summary>
        /// Packs all member textures into one atlas, points every member at a single shared
        /// material and remaps their UVs into their packed rect.
        /// </summary>
        public int Bake() {
            Material material = new Material(Shader.Find(m_shader));
            

            Texture2D[] textures = new Texture2D[m_members.Count];
            for(int i = 0; i < m_members.Count; i++) {
                textures[i] = (Texture2D)m_members[i].renderer.sharedMaterial.mainTexture;    
            }

            // Side is the power of two covering the used area, e.g. 3000000 pixels used gives sqrt
            // 1732, rounded up to 2048.
            int estimatedAtlasSize = Mathf.NextPowerOfTwo((int)Mathf.Sqrt(m_atlasMaxSize * m_atlasMaxSize - Mathf.Max(m_totalArea,0)));
            Texture2D atlas = new Texture2D(estimatedAtlasSize, estimatedAtlasSize);
            // Rects come back in the same order as the textures array, so rects[i] belongs to
            // m_members[i]; 5 is the padding between packed textures.
            Rect[] rects = atlas.PackTextures(textures, 5, estimatedAtlasSize, true);

            material.mainTexture = atlas;

            for(int i = 0; i < m_members.Count; i++) {
                Vector2[] uv = m_members[i].GetComponent<MeshFilter>().sharedMesh.uv;
                Vector2[] newuv = new Vector2[uv.Length];

                for(int j = 0; j < uv.Length; j++) {
                    // Maps the mesh's 0..1 UVs into the member's normalized atlas rect, e.g. u 0.5
                    // in a rect at x 0.25 width 0.5 becomes 0.5.
                    newuv[j] = new Vector2(uv[j].x * rects[i].width + rects[i].x, uv[j].y * rects[i].height + rects[i].y);
                }
                m_members[i].renderer.sharedMaterial = material;
                // Writes through .mesh rather than .sharedMesh, so each member gets its own mesh
                // copy and the remap does not leak into other users of the plane mesh.
                m_members[i].GetComponent<MeshFilter>().mesh.uv = newuv;
            }

            m_isBaked = true;

            Debug.Log("!New Pack Created:!");
            Debug.Log("\tMembers count: " + m_members.Count);
            Debug.Log("\tAtlas size: " + estimatedAtlasSize);
            return estimatedAtlasSize;
        }
    }


//=========================================================
//***********************CONTROLS**************************
//=========================================================
    protected List<GameObject> AllDecals {
        // Only static children count as decals; non-static children are left out of baking.
        get {
            int childCount = transform.GetChildCount();
            List<GameObject> allDecals = new List<GameObject>(childCount);

            for(int i = 0; i < childCount; i++) {
                GameObject chunk = transform.GetChild(i).gameObject;
                if (chunk.isStatic) allDecals.Add(chunk);
            }

            return allDecals;
        }
    }

    public bool IsBaked {
        get {
            return m_isBaked;
        }
        set {
            m_isBaked = value;
        }
    }

    //returns all static child game objects
    //read only
    public IList<GameObject> GetAllDecals() {
        return AllDecals.AsReadOnly();
    }

//=========================================================
//************************LOGIC****************************
//=========================================================
    //Adds decal object to current set without atlasing
    //returns decal game object for later modifications
    public GameObject AddDecal(CDecalPositionInfo p, Texture2D texture, string name) {
        //parameter check
        if(p == null) return null;

        //creating clone plane
        GameObject decalPlane = (GameObject)Instantiate(m_plane);
        
        //Static allows unity to do optimization with the concern that object will never move!
        DestroyImmediate(decalPlane.collider);
        decalPlane.isStatic = true;
        decalPlane.name = name;
        decalPlane.layer = LayerMask.NameToLayer("Floor");

        decalPlane.transform.position = p.pos;
        decalPlane.transform.up = p.up;
        decalPlane.transform.parent = this.transform;

        Material mat = new Material(Shader.Find(m_shader));
        mat.mainTexture = texture;
        decalPlane.GetComponent<MeshRenderer>().material = mat;

        CDecalTextureHolder textureHolder = decalPlane.AddComponent<CDecalTextureHolder>();
        textureHolder.m_texture = texture;

        // A fresh decal has its own unatlased material, so the set is no longer fully baked.
        IsBaked = false;
        return decalPlane;
    }

    /// <summary>
    /// Rebuilds every static child as a fresh decal, then packs them into as many atlases as the
    /// size limit requires.
    /// </summary>
    public void Bake() {
        Debug.Log("=========!START BAKING!=============");
        int totalDecals = 0;
        int totalPacks = 1;

        //create first instance of the bake cycle
        BakeInstance currentInstance = new BakeInstance(m_atlasMaxSize);

        //iterate trough each decal and add it to current batch
        List<GameObject> allDecals = AllDecals;
        // Walks backwards because each step destroys the old child and appends a new one; the list
        // was captured up front, so new decals are not revisited.
        for(int i = allDecals.Count - 1; i >= 0; i--) {
            //extract only need information for the bake: position and texture
            CDecalPositionInfo info = new CDecalPositionInfo(allDecals[i].transform.position, allDecals[i].transform.up);
            // Reads the texture holder before the old object is destroyed, since its data is the
            // only record of the unatlased texture.
            Texture2D texture = allDecals[i].GetComponent<CDecalTextureHolder>().m_texture;

            //instance decal on the same space
            GameObject instance = AddDecal(info, texture, allDecals[i].name);
            
            //Destroy old gameobject
            DestroyImmediate(allDecals[i]);
                
            totalDecals++;

            // A rejected decal closes the current pack, which is baked, and opens the next one
            // holding that decal.
            if(!currentInstance.AddMember(instance)) {
                //if this bake cant contain more members bake and start over
                //bake current and create new bake cycle
                currentInstance.Bake();
                currentInstance = new BakeInstance(m_atlasMaxSize);
                totalPacks++;

                //add member to new cycle
                currentInstance.AddMember(instance);
            }
        }

        //checks if there are any pending sets and bakes it
        if(!currentInstance.IsBaked())
            currentInstance.Bake();

        IsBaked = true;

        Debug.Log("===!Bake info!===");
        Debug.Log("Total decals: " + totalDecals);
        Debug.Log("Total packs: " + totalPacks);
        Debug.Log("=========!END BAKING!=============");
    }
}
