/*
 * Data holder for one leg of a route: its duration, length, bounding box, path points and
 * maneuvers.
 */
using System;
using System.Net.Mime;
using Platform.Net;
using System.IO;

namespace Platform.Geo
{
	public class GeoLeg : GeoBase
	{
		public TimeSpan EstimatedDuration { get; set; }

		public Double LengthInMeters { get; set; }

		public GeoRectangle BoundingBox { get; set; }

		public GeoPosition[] Path { get; set; }

		public GeoManeuver[] Maneuvers { get; set; }
	}
}
