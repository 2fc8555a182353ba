/*
 * A point on the earth with an optional altitude. Because it is a shape, it can be written to and
 * read from WKT POINT text and can sit in collections.
 */
using System;
using System.Linq;
using System.Net.Mime;
using Platform.Net;
using System.Globalization;

namespace Platform.Geo
{
	public class GeoPosition : GeoShape
	{
		/// <summary>
		/// Returns a new instance on each call, so changing the result does not affect later calls.
		/// </summary>
		public static GeoPosition Schiphol
		{
			get
			{
				return new GeoPosition()
				{
					Latitude = 52.309,
					Longitude = 4.7635
				};
			}
		}

		public Double Latitude { get; set; }

		public Double Longitude { get; set; }

		public Double? Altitude { get; set; }

		/// <summary>
		/// WKT order is longitude, then latitude. For example, Latitude 52.309 and Longitude 4.7635
		/// give "POINT(4.7635 52.309)".
		/// </summary>
		public override string ToWKT()
		{
			if (Altitude != null)
				return String.Format(
					CultureInfo.InvariantCulture,
					"POINT({0} {1} {2})",
					this.Longitude,
					this.Latitude,
					this.Altitude.Value);
			else
				return String.Format(
					CultureInfo.InvariantCulture,
					"POINT({0} {1})",
					Longitude,
					Latitude);
		}

		public static GeoPosition FromWKT(string wkt)
		{
			// Null or empty text yields null.
			if (String.IsNullOrEmpty(wkt)) return null;

			return FromWKT(new NetStringReader(wkt));
		}

		public static GeoPosition FromWKT(NetStringReader reader)
		{
			reader.Skip();

			if(reader.ReadPattern(true, "POINT") == -1)
				throw new FormatException("Missing literal 'POINT' in wkt");
			reader.Skip();
			reader.Read('(');
			var p = ReadWktPointData(reader);
			reader.Skip();
			reader.Read(')');	

			return p;
		}

		/// <summary>
		/// Both corners are this same instance, so the box has zero width and height.
		/// </summary>
		public override GeoRectangle GetBounds()
		{
			return new GeoRectangle()
				{
					NorthwestCorner = this,
					SoutheastCorner = this
				};
		}
	}
}
