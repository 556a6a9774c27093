using UnityEngine;

/// <summary>
/// A helper class.
/// </summary>
[ExecuteInEditMode]
public class GSDRoad : MonoBehaviour
{
	void Start () 
	{
		// Turns itself off on first Start, in edit mode too.
		this.enabled = false;
	}
}
