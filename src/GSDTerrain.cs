using UnityEngine;

/// <summary>
/// A helper class.
/// </summary>
[ExecuteInEditMode]
public class GSDTerrain : MonoBehaviour
{
	void Start () 
	{
		// Turns itself off on first Start, in edit mode too.
		this.enabled = false;
	}
}
