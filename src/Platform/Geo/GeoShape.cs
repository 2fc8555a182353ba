/*
 * Base for the WKT-capable shapes: it declares ToWKT and GetBounds and holds the shared text
 * readers. The readers nest. A value read gives one number, a point is two or three values, a line
 * is a parenthesized list of points, a multi-line is a parenthesized list of lines, and a
 * multi-polygon is a list of multi-lines. Each reader takes the caller's NetStringReader and
 * continues from where the previous reader stopped, so parsers chain on one reader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Mime;
using Platform.Net;

namespace Platform.Geo
{
	public abstract class GeoShape : GeoBase, IGeoShape
	{
		public abstract string ToWKT();
		public abstract GeoRectangle GetBounds();

		/// <summary>
		/// Throws FormatException when no token is found; Double.Parse also throws it for a
		/// non-numeric token. The invariant culture makes '.' the decimal point.
		/// </summary>
		public static double ReadWktValueData(NetStringReader reader)
		{
			reader.Skip();
			var next = reader.ReadToken();
			if (String.IsNullOrEmpty(next))
				throw new FormatException("Missing value in WKT");

			return Double.Parse(next, CultureInfo.InvariantCulture);
		}

		public static Double? ReadOptionalWktValueData(NetStringReader reader)
		{
			reader.Skip();
			// A third value is read only when the next character is a digit, '.' or '-'. A ')' or
			// ',' there returns null instead.
			if (!Char.IsDigit((Char) reader.Peek()) && reader.Peek() != '.' && reader.Peek() != '-')
				return null;

			var next = reader.ReadToken();
			if (String.IsNullOrEmpty(next))
				throw new FormatException("Missing value in WKT");

			return Double.Parse(next, CultureInfo.InvariantCulture);
		}

		public static String ToWktValueData(Double value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// x is longitude and y is latitude, so "4.7635 52.309" gives Latitude 52.309, Longitude
		/// 4.7635 and a null Altitude, while "1 2 -3" also sets Altitude to -3.
		/// </summary>
		public static GeoPosition ReadWktPointData(NetStringReader reader)
		{
			var x = ReadWktValueData(reader);
			var y = ReadWktValueData(reader);
			var z = ReadOptionalWktValueData(reader);

			return new GeoPosition {Latitude = y, Longitude = x, Altitude = z};
		}

		/// <summary>
		/// Uses the same longitude, latitude, altitude order as ReadWktPointData.
		/// </summary>
		public static String ToWktPointData(GeoPosition position)
		{
			if (position.Altitude != null)
				return String.Format(
					"{0} {1} {2}",
					ToWktValueData(position.Longitude),
					ToWktValueData(position.Latitude),
					ToWktValueData(position.Altitude.Value));
			else
				return String.Format(
					"{0} {1}",
					ToWktValueData(position.Longitude),
					ToWktValueData(position.Latitude));
		}

		/// <summary>
		/// Reads "(p, p, ...)" with at least one point; "()" fails inside ReadWktValueData. A ','
		/// after a point loops for another point, and anything else must be ')'.
		/// </summary>
		public static GeoPosition[] ReadWktLineData(NetStringReader reader)
		{
			reader.Skip();
			if (!reader.Read('('))
				throw new FormatException("Missing Literal '(' in wkt ");
			reader.Skip();
			// Read points
			var points = new List<GeoPosition>();
			do
			{
				points.Add(ReadWktPointData(reader));
				reader.Skip();
			} while (reader.Read(','));

			reader.Skip();
			if (!reader.Read(')'))
				throw new FormatException("Missing Literal ')' in wkt ");
			reader.Skip();

			return points.ToArray();
		}

		/// <summary>
		/// Same loop one level up: "((0 0, 1 0, 1 1, 0 0), (...))" gives one array per ring, as in
		/// a POLYGON body.
		/// </summary>
		public static GeoPosition[][] ReadWktMultiLineData(NetStringReader reader)
		{
			reader.Skip();
			if (!reader.Read('('))
				throw new FormatException("Missing Literal '(' in wkt ");
			reader.Skip();
			// Read points
			var points = new List<GeoPosition[]>();
			do
			{
				points.Add(ReadWktLineData(reader));
				reader.Skip();
			} while (reader.Read(','));

			reader.Skip();
			if (!reader.Read(')'))
				throw new FormatException("Missing Literal ')' in wkt ");
			reader.Skip();

			return points.ToArray();
		}

		/// <summary>
		/// One more level up: each comma-separated entry is a full list of rings, matching a
		/// MULTIPOLYGON body.
		/// </summary>
		public static GeoPosition[][][] ReadWktMultiPolygonData(NetStringReader reader)
		{
			reader.Skip();
			if (!reader.Read('('))
				throw new FormatException("Missing Literal '(' in wkt ");
			reader.Skip();
			// Read points
			var sets = new List<GeoPosition[][]>();
			do
			{
				sets.Add(ReadWktMultiLineData(reader));
				reader.Skip();
			} while (reader.Read(','));

			reader.Skip();
			if (!reader.Read(')'))
				throw new FormatException("Missing Literal ')' in wkt ");
			reader.Skip();

			return sets.ToArray();
		}
	}
}
