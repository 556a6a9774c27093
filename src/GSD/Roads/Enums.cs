/*
 * Option sets for building roads: axes, center divider kinds, end caps, railing types and which
 * side they go on, sign placement, and road update kinds.
 */
namespace GSD.Roads
{
	public enum AxisTypeEnum
	{
		X,
		Y,
		Z
	}

	public enum CenterDividerTypeEnum
	{
		None,
		K_Rail,
		KRail_Blinds,
		Wire,
		Markers
	}

	public enum EndCapTypeEnum
	{
		None,
		WBeam,
		Barrels3Static,
		Barrels3Rigid,
		Barrels7Static,
		Barrels7Rigid
	}

	public enum RailingSubTypeEnum
	{
		Both,
		Left,
		Right
	}

	public enum RailingTypeEnum
	{
		None,
		Generic1,
		Generic2,
		K_Rail,
		WBeam
	}

	public enum RoadUpdateTypeEnum
	{
		Full,
		Intersection,
		Railing,
		CenterDivider,
		Bridges
	}

	public enum SignPlacementSubTypeEnum
	{
		Center,
		Left,
		Right
	}
}
