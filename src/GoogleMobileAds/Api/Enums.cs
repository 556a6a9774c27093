/*
 * Ad network choices numbered from 1, banner screen positions, and a user gender whose default 0
 * is Unknown.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdCompany
	{
		Admob = 1,
		HeyzapInter,
		Chartboost,
		HeyzapVid,
		UnityVid,
		ChartboostReward,
		HeyzapReward
	}

	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
