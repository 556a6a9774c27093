/*
 * Screen-corner alignment choices, and water quality levels from Low 0 to High 2.
 */
using UnityEngine;

public enum Alignment
{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}

public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}
