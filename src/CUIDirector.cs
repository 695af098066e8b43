using UnityEngine;

/// <summary>
/// Class responsible for managing the UI lists and intercepting commands asked to the UI.
/// </summary>
public class CUIDirector : MonoBehaviour {
	
	public GUISkin m_guiSkin;
	private CGUITextFeedback m_textFeedback;

	public float m_superSkillsYOffset = 20f;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake() 
	{
		// Null when this GameObject has no CGUITextFeedback.
		this.m_textFeedback = gameObject.GetComponent<CGUITextFeedback>();
	}

	// Use this for initialization
	public void Start () 
	{

	}
	
	
	public CGUITextFeedback GetTextFeedback ()
	{
		return this.m_textFeedback;
	}

}
