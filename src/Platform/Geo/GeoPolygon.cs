/*
 * Holds one or more polygons as a jagged array indexed [polygon][ring][point], and converts them
 * to and from WKT POLYGON or MULTIPOLYGON text. Parsing goes through the shared ring readers in
 * GeoShape. Writing picks the keyword from the number of polygons. The class can also test the
 * orientation of a ring and compute the bounding box.
 */
using System;
using System.Linq;
using System.Globalization;
using Platform.Net;

namespace Platform.Geo
{
	public class GeoPolygon : GeoShape
	{
		/// <summary>
		/// A POLYGON parse yields Points.Length == 1; a MULTIPOLYGON parse yields one entry per
		/// polygon.
		/// </summary>
		public GeoPosition[][][] Points { get; set; }

		public override string ToWKT()
		{
			// More than one polygon is written as MULTIPOLYGON; otherwise only Points[0] is
			// written, as POLYGON, so Points must hold at least one polygon. A one-polygon
			// MULTIPOLYGON therefore comes back out as POLYGON. Altitude is not written.
			if (Points.Length > 1)
				return String.Format(
					"MULTIPOLYGON({0})",
					String.Join(",",
					    Points.Select(m => String.Format(
						"({0})",
						String.Join(", ",				
						m.Select(l => String.Format(
						    "({0})",
						    String.Join(", ",
								l.Select(p => String.Format(
									CultureInfo.InvariantCulture,
									"{0} {1}",
									p.Longitude,
									p.Latitude
								)))
						))
	                    .ToArray())))			
						.ToArray()));
				
			else
				return String.Format(
					"POLYGON({0})",
					String.Join(",",
						Points[0].Select(l => String.Format(
						    "({0})",
						    String.Join(", ",
								l.Select(p => String.Format(
									CultureInfo.InvariantCulture,
									"{0} {1}",
									p.Longitude,
									p.Latitude
								)))
						))
	                    .ToArray()));
		}

		public static GeoPolygon FromWKT(string wkt)
		{
			// Null or empty text yields null instead of an exception.
			if (String.IsNullOrEmpty(wkt))
				return null;

			return FromWKT(new NetStringReader(wkt));
		}

		public static GeoPolygon FromWKT(NetStringReader reader)
		{
			reader.Skip();
			var pattern = reader.ReadPattern(
				"POLYGON",
				"MULTIPOLYGON");

			// Index 0 is POLYGON and index 1 is MULTIPOLYGON.
			switch (pattern)
			{
				case 0:
					return new GeoPolygon()
					{
						Points = new GeoPosition[][][] {
							GeoPolygon.ReadWktMultiLineData(reader)
						}
					};
				case 1:
					return new GeoPolygon()
					{
						Points = GeoPolygon.ReadWktMultiPolygonData(reader)
					};
				default:
					throw new FormatException("Missing literal 'POLYGON' or 'MULTIPOLYGON' in wkt ");
			}
		}

		/// <summary>
		/// Sums (x2 - x1) * (y2 + y1) over every edge, with longitude as x and latitude as y; the
		/// modulo closes the ring back to its first point. For example, (0,0),(0,1),(1,1),(1,0)
		/// sums to 2, so the result is true. A zero sum, as for an empty ring, also returns true.
		/// </summary>
		public bool IsClockwise(int polygon, int ring)
		{
			var sum = 0.0;
			var ps = Points[polygon][ring];
			var count = ps.Length;

			for (var i = 0; i < ps.Length; i++)
				sum += (ps[(i + 1) % count].Longitude - ps[i].Longitude) * (ps[(i + 1) % count].Latitude + ps[i].Latitude);

			return (sum >= 0.0);
		}

		/// <summary>
		/// Returns null when there are no points at all.
		/// </summary>
		public override GeoRectangle GetBounds()
		{
			GeoRectangle result = null;
			foreach (var polygon in Points)
				foreach (var ring in polygon)
					foreach (var point in ring)
					{
						if (result == null)
							result = new GeoRectangle()
							{
								NorthwestCorner = point,
								SoutheastCorner = point
							};
						else
							result = result.Union(point);
					}

			return result;
		}
	}
}
