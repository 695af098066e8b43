/*
 * Fires rings of m_number projectiles every m_clock seconds while spinning about its up axis, and
 * removes itself after m_duration seconds.
 */
using UnityEngine;

public class CBulletSpread : MonoBehaviour
{

    public GameObject m_projectile;
    public float m_duration;
    public int m_number;
    public float m_clock;
    public float m_rotationSpeed;

    private float m_timer;

    private void Awake()
    {
        Destroy(gameObject, m_duration);
    }

    private void Update()
    {

        if (m_timer > m_clock)
        {
            Spawn();
            // The timer restarts at zero, so any time past m_clock is dropped.
            m_timer = 0;
        }
        else
        {
            m_timer += Time.deltaTime;
        }

        transform.Rotate(transform.up, m_rotationSpeed * Time.deltaTime);

    }

    private void Spawn()
    {

        for (int i = 0; i < m_number; i++)
        {

            // The angle step uses integer division, so 7 projectiles are spaced 51 degrees apart,
            // not 51.43.
            GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, transform.position, Quaternion.Euler(0, 360 / m_number * i, 0));
            // Each projectile starts 2 units out along its own heading.
            projectile.transform.position += projectile.transform.forward * 2f;

        }

    }
}
