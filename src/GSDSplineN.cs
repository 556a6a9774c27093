/*
 * Turns itself off at Start and can hide or show its object in the Hierarchy.
 */
using UnityEngine;

public class GSDSplineN : MonoBehaviour
{
    void Start()
    {
        this.enabled = false;
    }

    /// <summary>
    /// Flags go on the component and its Transform only; the GameObject's own flags are left
    /// unchanged.
    /// </summary>
    public void ToggleHideFlags(bool bIsHidden)
    {
        if (bIsHidden)
        {
            this.hideFlags = HideFlags.HideInHierarchy;
            transform.hideFlags = HideFlags.HideInHierarchy;
        }
        else
        {
            this.hideFlags = HideFlags.None;
            transform.hideFlags = HideFlags.None;
        }
    }
}
