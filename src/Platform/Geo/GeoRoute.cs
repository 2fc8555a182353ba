/*
 * Data holder for a computed route: estimated duration and length, their direct counterparts,
 * bounding box, full path and legs.
 */
using System;
using System.Net.Mime;
using Platform.Net;
using System.IO;

namespace Platform.Geo
{
	public class GeoRoute : GeoBase
	{
		public TimeSpan EstimatedDuration { get; set; }

		public Double LengthInMeters { get; set; }

		public TimeSpan EstimatedDirectDuration { get; set; }

		public Double DirectLengthInMeters { get; set; }

		public GeoRectangle BoundingBox { get; set; }

		public GeoPosition[] Path { get; set; }

		public GeoLeg[] Legs { get; set; }
	}
}
