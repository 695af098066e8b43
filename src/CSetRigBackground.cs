/*
 * Start gives the CImageFrame image m_dm when CRigConfiguration.Role is "server" in any letter
 * case, and m_heroes otherwise.
 */
using UnityEngine;

/// <summary>
///     Seta o background na main menu
/// </summary>

public class CSetRigBackground : MonoBehaviour {

    public Texture2D m_heroes;
    public Texture2D m_dm;


    void Start( ) {
        CImageFrame img = GetComponent( typeof(CImageFrame) ) as CImageFrame;
        if ( CRigConfiguration.Role.ToLower() == "server" ) {
            img.image = m_dm;
        } else {
            img.image = m_heroes;
        }

    }

}
