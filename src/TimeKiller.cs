/*
 * Destroys its GameObject lifeTime seconds after each enable.
 */
using UnityEngine;

public class TimeKiller : MonoBehaviour
{
    public float lifeTime = 1f;
    void OnEnable()
    {
        Destroy(gameObject, lifeTime);
    }
}
