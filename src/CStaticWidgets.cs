/*
 * Opens the profile selection or profile creation popup by loading a named prefab from Resources
 * and handing it, with the profile, to CPopUpPlace.AddUniqueProfilePopUp. Each method returns that
 * call's result.
 */
using UnityEngine;

public class CStaticWidgets : MonoBehaviour
{
    /// <summary>
    /// Resource paths are relative to a Resources folder and are passed to Resources.Load
    /// unchanged.
    /// </summary>
    private static string m_profileSelectionPath = "SelectProfile";
    private static string m_createProfilePath = "ProfileCreation";

    public static bool ChooseProfile(IProfile profile) {
        GameObject unitySelectProfilePopup = (GameObject)Resources.Load(m_profileSelectionPath);
        return CPopUpPlace.AddUniqueProfilePopUp(unitySelectProfilePopup, profile);
    }

    public static bool CreateProfile(IProfile profile) {
        GameObject unityRegisterProfilePopup = (GameObject)Resources.Load(m_createProfilePath);
        return CPopUpPlace.AddUniqueProfilePopUp(unityRegisterProfilePopup, profile);
    }
}
