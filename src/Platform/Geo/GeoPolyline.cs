/*
 * Holds an ordered list of positions and converts it to and from WKT LINESTRING text, sharing the
 * point-list parsing with GeoShape.
 */
using System;
using System.Linq;
using System.Net.Mime;
using Platform.Net;
using System.Globalization;

namespace Platform.Geo
{
	public class GeoPolyline : GeoShape
	{
		public GeoPosition[] Points { get; set; }

		/// <summary>
		/// Writes "longitude latitude" pairs with invariant formatting, joined by ", "; any
		/// altitude is dropped.
		/// </summary>
		public override string ToWKT()
		{
			return String.Format(
				"LINESTRING({0})",
				String.Join(", ",
					               Points.Select(p => String.Format(
						                            CultureInfo.InvariantCulture,
						                            "{0} {1}",
						                            p.Longitude,
						                            p.Latitude
					                            )).ToArray()
				));
		}

		public static GeoPolyline FromWKT(string wkt)
		{
			// Null or empty text yields null instead of an exception.
			if (String.IsNullOrEmpty(wkt))
				return null;

			return FromWKT(new NetStringReader(wkt));
		}

		public static GeoPolyline FromWKT(NetStringReader reader)
		{
			reader.Skip();
			if (reader.ReadPattern("LINESTRING") == -1)
				throw new FormatException("Missing literal 'LINESTRING' from wkt");


			return new GeoPolyline()
			{
				Points = GeoPolyline.ReadWktLineData(reader)
			};
		}

		/// <summary>
		/// Returns null when Points is empty. A single point gives a box of zero size.
		/// </summary>
		public override GeoRectangle GetBounds()
		{
			GeoRectangle result = null;
			foreach (var point in Points)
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
