/*
 * Describes one step of a route as plain settable data: its kind, distance, headings, texts,
 * notice flags and starting point.
 */
using System;

namespace Platform.Geo
{
	public class GeoManeuver : GeoBase
	{
		public GeoManeuverKind Kind { get; set; }

		public Double LengthInMeters { get; set; }

		public Double StartHeading { get; set; }

		public Double EndHeading { get; set; }

		public String ExitNumber { get; set; }

		public String InstructionText { get; set; }

		public GeoManeuverNotices ManeuverNotices { get; set; }

		public String StreetName { get; set; }

		public GeoPosition StartingPoint { get; set; }
	}

	/// <summary>
	/// Members take the values 0 upward in order, so None is the default.
	/// </summary>
	public enum GeoManeuverKind
	{
		None,
		Start,
		Stopover,
		StopoverResume,
		End,
		GoStraight,
		UTurnLeft,
		UTurnRight,
		TurnKeepLeft,
		TurnKeepRight,
		TurnLightLeft,
		TurnLightRight,
		TurnLeft,
		TurnRight,
		TurnHardLeft,
		TurnHardRight,
		FreewayEnterLeft,
		FreewayEnterRight,
		FreewayLeaveLeft,
		FreewayLeaveRight,
		FreewayContinueLeft,
		FreewayContinueRight,
		TrafficCircleLeft,
		TrafficCircleRight,
		TakeFerry
	}

	/// <summary>
	/// Flags combine bitwise: Toll | Unpaved is 0x03, and None (0) means no notices.
	/// </summary>
	[Flags]
	public enum GeoManeuverNotices
	{
		None = 0x00,
		Toll = 0x01,
		Unpaved = 0x02,
	}
}
