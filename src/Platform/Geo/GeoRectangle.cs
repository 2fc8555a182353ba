/*
 * An axis-aligned latitude/longitude box held as two corners, where the northwest corner has the
 * larger latitude and the smaller longitude. The Union methods, and the shape bounds code that
 * uses them, widen a box with min/max and return a new rectangle instead of changing this one.
 * Grow instead replaces both corners on this instance.
 */
using System;
using System.Linq;
using System.Net.Mime;
using Platform.Net;
using Platform;

namespace Platform.Geo
{
	public class GeoRectangle
	{
		#region Properties

		public GeoPosition NorthwestCorner { get; set; }
		public GeoPosition SoutheastCorner { get; set; }

		#endregion


		/// <summary>
		/// Both values are positive when the corners keep that ordering. For example, NW (52, 4)
		/// and SE (51, 5) give Width 1 and Height 1.
		/// </summary>
		public double Width { get { return SoutheastCorner.Longitude - NorthwestCorner.Longitude; } }
		public double Height { get { return NorthwestCorner.Latitude - SoutheastCorner.Latitude; } }

		#region Methods

		/// <summary>
		/// Pushes each edge outward by the given amount, so width grows by 2 * longitude and height
		/// by 2 * latitude. For example, NW (52, 4) and SE (51, 5) with Grow(0.5, 1) become NW
		/// (52.5, 3) and SE (50.5, 6). Negative values shrink the box, and the new corners carry no
		/// altitude.
		/// </summary>
		public void Grow(double latitude, double longitude)
		{
			NorthwestCorner = new GeoPosition()
			{
				Latitude = NorthwestCorner.Latitude + latitude,
				Longitude = NorthwestCorner.Longitude - longitude
			};
			SoutheastCorner = new GeoPosition()
			{
				Latitude = SoutheastCorner.Latitude - latitude,
				Longitude = SoutheastCorner.Longitude + longitude
			};
		}

		/// <summary>
		/// Takes the larger north edge, the smaller west edge, the smaller south edge and the
		/// larger east edge, so the result covers both boxes.
		/// </summary>
		public GeoRectangle Union(GeoRectangle other)
		{
			return new GeoRectangle()
			{
				NorthwestCorner = new GeoPosition()
				{
					Latitude = Math.Max(NorthwestCorner.Latitude, other.NorthwestCorner.Latitude),
					Longitude = Math.Min(NorthwestCorner.Longitude, other.NorthwestCorner.Longitude)
				},
				SoutheastCorner = new GeoPosition()
				{
					Latitude = Math.Min(SoutheastCorner.Latitude, other.SoutheastCorner.Latitude),
					Longitude = Math.Max(SoutheastCorner.Longitude, other.SoutheastCorner.Longitude)
				},
			};
		}

		/// <summary>
		/// Same widening with a single point; a point already inside leaves every edge unchanged.
		/// </summary>
		public GeoRectangle Union(GeoPosition point)
		{
			return new GeoRectangle()
			{
				NorthwestCorner = new GeoPosition()
				{
					Latitude = Math.Max(NorthwestCorner.Latitude, point.Latitude),
					Longitude = Math.Min(NorthwestCorner.Longitude, point.Longitude)
				},
				SoutheastCorner = new GeoPosition()
				{
					Latitude = Math.Min(SoutheastCorner.Latitude, point.Latitude),
					Longitude = Math.Max(SoutheastCorner.Longitude, point.Longitude)
				},
			};
		}

		/// <summary>
		/// Builds one closed five-point ring NW, SW, SE, NE, NW, which IsClockwise reports as not
		/// clockwise. The first and last entries are the same NorthwestCorner instance.
		/// </summary>
		public GeoPolygon ToPolygon()
		{
			var shape = new GeoPolygon();

			shape.Points = new GeoPosition[][][]
			{
				new GeoPosition[][]
				{
					new GeoPosition[]
					{
						NorthwestCorner,
						new GeoPosition()
							{
								Latitude = SoutheastCorner.Latitude,
								Longitude = NorthwestCorner.Longitude
							},
						SoutheastCorner,
						new GeoPosition()
							{
								Latitude = NorthwestCorner.Latitude,
								Longitude = SoutheastCorner.Longitude
							},
						NorthwestCorner
					}
				}
			};

			return shape;
		}

		#endregion

	}
}
