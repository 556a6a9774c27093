using UnityEngine;

/// <summary>
/// A helper class.
/// </summary>
public class GSDRoadSystem : MonoBehaviour
{
    
}
