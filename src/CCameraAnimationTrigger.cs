/*
 * Holds an animation clip reference set in the inspector; Start and Update do nothing.
 */
using UnityEngine;

public class CCameraAnimationTrigger : MonoBehaviour
{
    public AnimationClip    m_animation;

    void Start()
    {

    }

    void Update()
    {

    }
}
