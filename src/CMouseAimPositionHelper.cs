/*
 * Draws a 48-pixel aim texture at the mouse position. The most recently awoken helper is the one
 * the static Draw uses, and it draws only while enabled and active.
 */
using UnityEngine;

public class CMouseAimPositionHelper : MonoBehaviour {
	private const string K_MOUSEAIM_CURSOR_TEXTURE = "MouseAim/Textures/ATTACK_CURSOR_256x256";
	
	private static CMouseAimPositionHelper m_instance;
	public 	GameObject m_owner;
	private Texture2D m_texture;

	private static Rect m_drawRect;

	protected void Awake() {
		m_texture = (Texture2D)Resources.Load(K_MOUSEAIM_CURSOR_TEXTURE, typeof(Texture2D));
		m_drawRect = new Rect();
		m_drawRect.height = m_drawRect.width = 48;
        m_instance = this;
    }

    protected void OnDestroy()
    {
        m_instance = null;
    }

	public void SetOwner(GameObject p_owner) {
		m_owner = p_owner;
	}

	public void Show() {
		gameObject.SetActiveRecursively (true);
	}

	public void Hide() {
		gameObject.SetActiveRecursively(false);
	}

	public static CMouseAimPositionHelper CreateMouseAim()
    {
        GameObject newGameObject = new GameObject();
        newGameObject.name = "Mouse Aim";
		return newGameObject.AddComponent<CMouseAimPositionHelper>();
	} 

	public static void Draw() {
        if (m_instance == null || !m_instance.enabled || !m_instance.gameObject.active)
        {
			return;
		}
		m_drawRect.x = Input.mousePosition.x;
		// GUI coordinates start at the top, while mouse coordinates start at the bottom. With a
		// 1080-pixel camera and mouse y 100, the rect's top sits at 980, and the cursor marks the
		// texture's top-left corner.
		m_drawRect.y = Camera.main.pixelHeight - Input.mousePosition.y;
		if (m_instance.m_texture != null) {
			GUI.DrawTexture(m_drawRect, m_instance.m_texture);
		}
	}

}
