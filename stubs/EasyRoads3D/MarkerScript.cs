// Stand-in for the EasyRoads3D road tool's marker: only the road settings that SurfaceScript reads.
using UnityEngine;

public class MarkerScript : MonoBehaviour
{
	public RoadObjectScript objectScript;
}

public class RoadObjectScript : MonoBehaviour
{
	public int materialType;
	public float surfaceOpacity;
}
