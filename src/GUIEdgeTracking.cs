using UnityEngine;

public class GUIEdgeTracking : CCriticalComponent
{
	
	public int m_texturePixelSize = 70;
	public int m_pixelOffset = 7; // offset from one side of the screen
	
	public Texture2D m_mainTexture;
	public Texture2D m_texture;

	/// inflation factor of the texture being drawn
	public float m_inflateFactor = 1.0f;
	
	// m_cameraFollow of the main camera, any network camera or null
	private CCameraFollow m_cameraFollow;
	
	// rtscamera of the main camera, any network camera or null
	private CRTSCamera m_cameraRTS;
    protected bool m_visible = false;
	
	// look position of the showed camera
	private Vector3 m_cameraLookPos;
	
	void Start ()
	{
		m_cameraFollow = Camera.main.GetComponent<CCameraFollow>();
		m_cameraRTS = Camera.main.GetComponent<CRTSCamera>();
	}

    /// <summary>
    /// CallAll runs __ToggleVisible with the same value on every peer.
    /// </summary>
    public void ToggleVisible(bool val)
	{
        CallAll("__ToggleVisible",val);
	}
    [CriticalRPC]
    protected void __ToggleVisible(bool p_val)
    {
        m_visible = p_val;
    }
	
	/// <summary>
	/// If neither camera is enabled, the last look position is kept.
	/// </summary>
	void Update ()
	{
		// get reference to the currently used look position of the main camera.
		if ((m_cameraFollow != null) && m_cameraFollow.enabled) 
		{
			m_cameraLookPos = m_cameraFollow.GetLookPosition();
		}
		else 
		{
			if ((m_cameraRTS != null) && m_cameraRTS.enabled) 
			{
				m_cameraLookPos = m_cameraRTS.GetBall().transform.position;
			}
		}
	}

	private void OnGUI()
	{
		if (Event.current.type == EventType.Repaint)
		{
			// An arrow is drawn only when a CCameraFollow reports the object off screen.
			if (Camera.main && m_mainTexture && m_texture && m_visible)
			{
				// don't display any arrow if gameobject is on-screen
				if ((m_cameraFollow == null) || m_cameraFollow.IsOnScreen(transform.position))
					return;

				int halfW = Screen.width / 2;
				int halfH = Screen.height / 2;
				
				// A point 20 units toward the object is projected, so only the direction matters,
				// not the distance.
				Vector3 dirToObject = transform.position - m_cameraLookPos;
				
				// get position of this object on the screen
				// z is distance of this to the camera (scene depth)
				Vector3 objectPosOnScreen = Camera.main.camera.WorldToScreenPoint (m_cameraLookPos + dirToObject.normalized * 20.0f);

				// fetch class with normalized direction along the screen
				Vector3 dirToObjectOnScreen = objectPosOnScreen - new Vector3(halfW, halfH, objectPosOnScreen.z);

				// rotation angle of the arrow
				float  rotationAngle = Vector3.Angle(Vector3.right, dirToObjectOnScreen);
				// Angle gives 0 to 180 degrees. Directions pointing up the screen become 360 minus
				// the angle to match GUI y, which grows downward.
				if (dirToObjectOnScreen.y >= 0f)
				{
					rotationAngle = 360f - rotationAngle;
				}
								
				// obtain unit vector (vector always has unit length)
				float angleInRad = rotationAngle * Mathf.PI / 180;
				float x1 = Mathf.Cos(angleInRad);
				float y1 = Mathf.Sin(angleInRad);
				
				// calculate the pixel where we have to stop...
				// the arrow image is a square with side texturePixelSize
				// and there is a small offset from the border of the screen (pixelOffset)
				int sidePixelSize = 2*m_pixelOffset + m_texturePixelSize;
				// Scales the unit direction until it meets the inset rectangle. With integer
				// halves at 1920x1080 and side 84, the half extents are 918 and 498, so (1,0)
				// lands 918 px right of centre.
				float alpha = 1.0f / (Mathf.Max((Mathf.Abs(x1) / ((Screen.width - sidePixelSize) / 2)), (Mathf.Abs(y1) / ((Screen.height - sidePixelSize) / 2))));
				x1 = halfW + x1 * alpha;
				y1 = halfH + y1 * alpha;
				
				// x,y position of the arrow
				Vector2 pos = new Vector2(x1,y1);
				// Integer halving, so odd sizes sit half a pixel off centre.
				Rect pos2 = new Rect(pos.x - m_texturePixelSize / 2, pos.y - m_texturePixelSize / 2, m_texturePixelSize, m_texturePixelSize);
				
				// draw image in the background (e.g. circle)
				GUI.DrawTexture(pos2, m_mainTexture, ScaleMode.ScaleToFit, true);

				// save current matrix
				Matrix4x4 oldMatrix = GUI.matrix;

				// inflate the position here
				pos2.x -= (m_inflateFactor - 1.0f) * (pos2.width / 2.0f);
				// Together with x, this grows the rect about its centre. A factor of 1.5 on 70 px
				// adds 35 px and shifts the rect by 17.5 px.
				pos2.y -= (m_inflateFactor - 1.0f) * (pos2.height / 2.0f);
				pos2.width += (m_inflateFactor - 1.0f) * (pos2.width);
				pos2.height += (m_inflateFactor - 1.0f) * (pos2.height);



				// Only the foreground is inflated and turned, about the arrow centre. The
				// background keeps the plain rect.
				GUIUtility.RotateAroundPivot(rotationAngle, pos);
								
				// draw image in the foreground
				GUI.DrawTexture(pos2, m_texture, ScaleMode.ScaleToFit, true);
							
				// revert to old matrix
				GUI.matrix = oldMatrix;
			}
		}
      }
}
