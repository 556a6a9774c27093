/*
 * Turns its own component off at Start and has no other behavior.
 */
using UnityEngine;

public class GSDSplineF : MonoBehaviour
{
    void Start()
    {
        this.enabled = false;
    }
}
