/*
 * Moves a render-target camera between the models in a list. When the selected index changes, it
 * eases the camera's aim point, distance and rotation toward the new model, then holds the camera
 * on that model. SetSelectedModel or the serialized field sets the requested index. Update
 * compares that index with the one in view, captures start and end poses, and advances a timed
 * transition. ModelCenter, CameraRotation and CameraDistance read a model's CCameraStats when one
 * exists in its children and otherwise fall back to inspector values, and CameraPosition turns a
 * rotation, aim point and distance into a camera position.
 */
using UnityEngine;
using System.Collections.Generic;

public class CCameraBuildLister : CEventListener
{
    public Vector3 m_rotation;
    public float m_distance;
    public float m_height;
    /// <summary>
    /// When true, SetSelectedModel wraps indices past either end of m_models instead of storing
    /// them as given.
    /// </summary>
    public bool m_isCicular = true;
    public List<GameObject> m_models;
    public List<string> m_names;
    public Vector3 m_center;
    public Color m_labelColor;
    public CRenderTarget m_renderTarget;

    /// <summary>
    /// Requested index; it differs from currentModel only until the next Update starts the
    /// transition toward it.
    /// </summary>
    [SerializeField]
    private int m_selectedModel;
    /// <summary>
    /// Index the camera shows or is moving to; -1 means Update has not yet run with a non-empty
    /// model list.
    /// </summary>
    private int currentModel = -1;

    /// <summary>
    /// Start, in-progress and end aim points of a transition; the in-progress value lets an
    /// interrupted transition resume from where the camera is.
    /// </summary>
    private Vector3 m_initialCenter = new Vector3();
    private Vector3 m_currentCenter = new Vector3();
    private Vector3 m_finalCenter = new Vector3();

    public Vector3 m_initialRotation = new Vector3();
    public Vector3 m_finalRotation = new Vector3();

    private float m_initialDistance;
    private float m_currentDistance;
    private float m_finalDistance;

    /// <summary>
    /// Elapsed transition time; it equals m_transitionTime whenever no transition is running.
    /// </summary>
    private float m_animTime = 0;
    private bool m_inAnimation = false;

    public float m_transitionTime;

    /// <summary>
    /// Scratch vector overwritten by each CameraPosition call.
    /// </summary>
    private Vector3 m_move = new Vector3();

    public int SelectedModel { get { return m_selectedModel; } }

    /// <summary>
    /// With wrapping on, any negative index becomes the last model and any index at or past Count
    /// becomes 0. With wrapping off, the value is kept as given. When notify is true, the result is
    /// sent as CEventNewIndex through the CWidget on this object, so that component must exist.
    /// </summary>
    public void SetSelectedModel(int index, bool notify)
    {
        m_selectedModel = index;

        if (m_isCicular && m_selectedModel < 0)
        {
            m_selectedModel = m_models.Count - 1;
        }
        if (m_isCicular && m_selectedModel >= m_models.Count)
        {
            m_selectedModel = 0;
        }

        if (notify)
        {
            CWidget w = GetComponent<CWidget>();
            w.SendEvent(new CEventNewIndex(w, m_selectedModel));
        }
    }

    /// <summary>
    /// Starting at the end of the transition means nothing animates until the selection first
    /// changes.
    /// </summary>
    void Start()
    {
        m_animTime = m_transitionTime;
    }
    
    public override void HandleEvent(IEvent e)
    {
        if(e is CEventPrevious)
        {
        }
        else
            if(e is CEventNext)
            {
            }
    }

    public void Update()
    {
        if (m_models == null || m_models.Count == 0)
        {
            return;
        }

        if (currentModel == -1)
        {
            currentModel = 0;
        }

        m_selectedModel = Mathf.Clamp(m_selectedModel, 0, m_models.Count);

        // Begin a transition. The start pose is the in-progress pose if one is running, so a quick
        // second change continues from where the camera is. Otherwise it is the pose of the model
        // being left, or of the new model when the old index is out of range.
        if (m_selectedModel != currentModel)
        {
            m_initialRotation = m_renderTarget.m_camera.transform.rotation.eulerAngles;
            if (m_inAnimation)
            {
                m_initialCenter = m_currentCenter;
                m_initialDistance = m_currentDistance;
            }
            else
                if (currentModel >= 0 && currentModel < m_models.Count)
                {
                    m_initialCenter = ModelCenter(m_models[currentModel]);
                    m_initialDistance = CameraDistance(m_models[currentModel]);
                }
                else
                    if (m_selectedModel >= 0 && m_selectedModel < m_models.Count)
                    {
                        m_initialCenter = ModelCenter(m_models[m_selectedModel]);
                        m_initialDistance = CameraDistance(m_models[m_selectedModel]);
                    }

            m_inAnimation = true;
            m_animTime = 0;

            currentModel = m_selectedModel;

            // The end rotation is the model's CCameraStats rotation, or the camera's current one,
            // plus the model's own rotation.
            if (currentModel >= 0 && currentModel < m_models.Count)
            {
                m_finalCenter = ModelCenter(m_models[currentModel]);
                m_finalRotation = CameraRotation(m_models[currentModel]) + m_models[currentModel].transform.rotation.eulerAngles;
                m_finalDistance = CameraDistance(m_models[currentModel]);
            }
        }

        // A zero m_transitionTime never enters this branch, because m_animTime starts at 0 and 0
        // is not below 0, so the camera snaps through the else branch without dividing by zero.
        if(m_animTime < m_transitionTime)
        {
            bool first = m_animTime < m_transitionTime / 2f;

            m_animTime += CCriticalTime.RealDeltaTime;

            if(m_animTime >= m_transitionTime)
            {
                m_animTime = m_transitionTime;
                m_inAnimation = false;
            }

            // Signed square-root easing over 0..1. At 25% elapsed, t becomes -0.5, then -0.707,
            // then 0.146; at 50% it stays 0.5; at 75% it gives 0.854. The motion is slowest at
            // both ends and fastest through the middle.
            float t = m_animTime / m_transitionTime;
            t = (t * 2 - 1);
            t = (t < 0 ? -1 : 1) * Mathf.Sqrt(Mathf.Abs(t));
            t = (t + 1) / 2;
            
            m_currentCenter = Vector3.Slerp(m_initialCenter, m_finalCenter, t);
            m_currentDistance = Mathf.Lerp(m_initialDistance, m_finalDistance, t);

            // Each axis turns the shorter way round, so 350° to 10° passes through 0° rather than
            // through 180°.
            m_renderTarget.m_camera.transform.rotation = Quaternion.Euler(
                new Vector3(
                    Mathf.LerpAngle(m_initialRotation.x, m_finalRotation.x, t),
                    Mathf.LerpAngle(m_initialRotation.y, m_finalRotation.y, t),
                    Mathf.LerpAngle(m_initialRotation.z, m_finalRotation.z, t))
                    );
            m_renderTarget.m_camera.transform.position = CameraPosition(m_renderTarget.m_camera.transform.rotation.eulerAngles, m_currentCenter, m_currentDistance);
        }
        else
        {
            // Only set if the models are there.
            if(currentModel >= 0 && currentModel < m_models.Count && m_models[currentModel] != null)
            {
                // This code is here to make sure that if data changes camera is updated.
                Camera camera = m_renderTarget.m_camera;
                Transform cameraTransform = camera.transform;
                m_currentDistance = CameraDistance(m_models[currentModel]);
                cameraTransform.rotation = Quaternion.Euler(CameraRotation(m_models[currentModel]) + m_models[currentModel].transform.rotation.eulerAngles);
                cameraTransform.position = CameraPosition(m_models[m_selectedModel]);
            }   
        }
        // Update the size of the orthographic camera.
        m_renderTarget.m_camera.orthographicSize = m_currentDistance / 2;
    }

    /// <summary>
    /// Aim point for a model. With CCameraStats in a child, it is the component's FocusPoint with
    /// no m_center offset. Otherwise it is the collider bounds center, or the transform position
    /// when there is no collider, shifted by m_center. A null model gives the origin.
    /// </summary>
    public Vector3 ModelCenter(GameObject model)
    {
        if (model == null)
        {
            return Vector3.zero;
        }
        CCameraStats cameraStats = model.GetComponentInChildren<CCameraStats>();
        if(cameraStats != null)
        {
            return cameraStats.FocusPoint;
        }
        else
        {
            return (model.collider != null ? model.collider.bounds.center : model.transform.position) + m_center;
        }
    }

    /// <summary>
    /// Returns the component's rotation offset, or the camera's current angles when the model is
    /// null or has no CCameraStats; Update adds the model's own rotation to this value.
    /// </summary>
    public Vector3 CameraRotation(GameObject model)
    {
        if (model == null)
        {
            return m_renderTarget.m_camera.transform.rotation.eulerAngles;
        }
        CCameraStats cameraStats = model.GetComponentInChildren<CCameraStats>();
        if (cameraStats != null)
        {
            return cameraStats.m_rotationModifier;
        }
        else
        {
            return m_renderTarget.m_camera.transform.rotation.eulerAngles;
        }
    }

    /// <summary>
    /// Uses m_distance for a null model or for one without CCameraStats.
    /// </summary>
    public float CameraDistance(GameObject model)
    {
        if (model == null)
        {
            return m_distance;
        }
        CCameraStats cameraStats = model.GetComponentInChildren<CCameraStats>();
        if(cameraStats != null)
        {
            return cameraStats.m_distance;
        }
        else
        {
            return m_distance;
        }
    }

    /// <summary>
    /// Backs away from center along the direction built from pitch (x) and yaw (y), ignoring roll.
    /// m_move always has length 1, since cos²x·cos²y + sin²x + cos²x·sin²y = 1, so the camera ends
    /// exactly distance from center.
    /// </summary>
    public Vector3 CameraPosition(Vector3 rotation, Vector3 center, float distance)
    {
        float rotationX = CCriticalMath.ToRadians(-rotation.x);
        float rotationY = CCriticalMath.ToRadians(90 - rotation.y);

        m_move.x = Mathf.Cos(rotationX) * Mathf.Cos(rotationY);
        m_move.y = Mathf.Sin(rotationX);
        m_move.z = Mathf.Sin(rotationY) * Mathf.Cos(rotationX);

        return center - (m_move * distance);
    }

    /// <summary>
    /// Takes the camera's present rotation, so only the aim point and the distance come from the
    /// model.
    /// </summary>
    public Vector3 CameraPosition(GameObject model)
    {
        return CameraPosition(m_renderTarget.m_camera.transform.rotation.eulerAngles, ModelCenter(model), CameraDistance(model));
    }
}
