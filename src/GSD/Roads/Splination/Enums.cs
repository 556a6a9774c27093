/*
 * Spline object options; this AxisTypeEnum, unlike the GSD.Roads one, has no Y.
 */
namespace GSD.Roads.Splination
{
	public enum AxisTypeEnum
	{
		X,
		Z
	}

	public enum CollisionTypeEnum
	{
		None,
		SimpleMeshTriangle,
		SimpleMeshTrapezoid,
		MeshCollision,
		BoxCollision
	}

	public enum RepeatUVTypeEnum
	{
		None,
		X,
		Y
	}
}
