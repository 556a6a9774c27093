/*
 * Strips any Rigidbody from its own object in Awake, before physics can act on it.
 */
using UnityEngine;

/// <summary>
/// A helper class.
/// </summary>
public class GSDRigidBody : MonoBehaviour
{
    Rigidbody RB;
    public float MinCollVelocity = 2.0f;
    void Awake() 
	{ 
        RB = transform.GetComponent<Rigidbody>();
        if(RB != null)
		{
            DestroyImmediate(RB);
        }
    }
}
