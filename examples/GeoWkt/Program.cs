using System;
using System.Globalization;
using Platform.Geo;
using Platform.Net;

namespace GeoWkt
{
	public class Program
	{
		public static void Main(String[] args)
		{
			foreach (var wkt in args)
			{
				try
				{
					var shape = Read(wkt);
					var bounds = shape.GetBounds();
					Console.WriteLine(shape.ToWKT());
					Console.WriteLine(String.Format(
						CultureInfo.InvariantCulture,
						"  bounds: {0} {1}, width {2}, height {3}",
						bounds.NorthwestCorner.ToWKT(),
						bounds.SoutheastCorner.ToWKT(),
						bounds.Width,
						bounds.Height));
				}
				catch (FormatException e)
				{
					Console.WriteLine("{0}: {1}", wkt, e.Message);
				}
			}
		}

		private static IGeoShape Read(String wkt)
		{
			var reader = new NetStringReader(wkt);

			reader.Skip();
			switch (reader.StartsWith("POINT", "LINESTRING", "POLYGON", "MULTIPOLYGON", "GEOMETRYCOLLECTION"))
			{
				case 0:
					return GeoPosition.FromWKT(reader);
				case 1:
					return GeoPolyline.FromWKT(reader);
				case 2:
				case 3:
					return GeoPolygon.FromWKT(reader);
				case 4:
					return GeoCollection.FromWKT(wkt);
				default:
					throw new FormatException("Missing literal 'POINT', 'LINESTRING', 'POLYGON', 'MULTIPOLYGON' or 'GEOMETRYCOLLECTION' in wkt ");
			}
		}
	}
}
