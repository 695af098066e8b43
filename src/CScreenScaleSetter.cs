using UnityEngine;

public class CScreenScaleSetter : MonoBehaviour {
	private CWidget m_baseWidget;
	private Vector2 curentSize;
	public Vector2 baseSize = new Vector2(1024, 768);
	private Vector2 scale = new Vector2();
	// Use this for initialization
	public virtual void Start () {
		// Assumes a CWidget on the same GameObject; without one, Update throws on every frame.
		m_baseWidget = GetComponent<CWidget>();
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed every frame so a window resize is picked up; with the default 1024x768, a
		// 2048x768 screen gives scale (2, 1).
		scale.x = Screen.width/baseSize.x;
		scale.y = Screen.height/baseSize.y;
		m_baseWidget.SetScale(scale);
	}
}
