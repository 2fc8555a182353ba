/*
 * Holds an ordered, mutable list of shapes and reads and writes it as WKT GEOMETRYCOLLECTION text.
 * Every IList and ICollection member forwards straight to the private list, so order, duplicates
 * and nulls behave as they do in List<T>. FromWKT walks the text with one shared NetStringReader
 * and hands it to each member type's own parser. GetBounds merges the members' boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Platform.Net;

namespace Platform.Geo
{
	public class GeoCollection : GeoShape, IList<GeoShape>
	{
		/// <summary>
		/// Members are joined by a bare comma, so an empty collection gives "GEOMETRYCOLLECTION()".
		/// </summary>
		public override string ToWKT()
		{
			return "GEOMETRYCOLLECTION(" + String.Join(",", _Shapes.Select(s => s.ToWKT()).ToArray()) + ")";
		}

		public static GeoCollection FromWKT(string wkt)
		{
			// Parse wrapper
			var reader = new NetStringReader(wkt);

			reader.Skip();
			// ReadPattern is treated as returning the index of the matched literal, with -1
			// meaning nothing matched.
			if (reader.ReadPattern("GEOMETRYCOLLECTION") == -1)
				throw new FormatException("Missing literal 'GEOMETRYCOLLECTION' in wkt ");
			reader.Skip();
			if (!reader.Read('('))
				throw new FormatException("Missing literal '(' in wkt ");

			// Parse data
			var col = new GeoCollection();

			int pattern;
			do
			{
				reader.Skip();
				// Each branch's parser reads its own keyword, so this call only chooses the
				// branch. At least one member is required: an empty "()" falls to the default
				// branch and throws.
				switch (reader.StartsWith("POINT", "LINESTRING", "POLYGON", "MULTIPOLYGON"))
				{
					case 0:
						col.Add(GeoPosition.FromWKT(reader));
						break;
					case 1:
						col.Add(GeoPolyline.FromWKT(reader));
						break;
					case 2:
						col.Add(GeoPolygon.FromWKT(reader));
						break;
					// MULTIPOLYGON shares the polygon parser, because that parser accepts either
					// keyword.
					case 3:
						col.Add(GeoPolygon.FromWKT(reader));
						break;
					default:
						throw new FormatException("Missing literal 'POINT', 'LINESTRING', 'POLYGON' or 'MULTIPOLYGON' in wkt ");
				}
				reader.Skip();
				// Index 0 (',') loops for another member and index 1 (')') ends the collection.
				// For example, "GEOMETRYCOLLECTION(POINT(1 2),LINESTRING(0 0, 1 1))" runs the loop
				// twice.
				pattern = reader.ReadPattern(",", ")");
				if (pattern == -1)
					throw new FormatException("Missing literal ',' or ')' in wkt ");

			} while (pattern != 1);

			return col;
		}

		/// <summary>
		/// Starts from the first member's box and widens it with each later member's box. An empty
		/// collection returns null.
		/// </summary>
		public override GeoRectangle GetBounds()
		{
			GeoRectangle result = null;
			foreach (var item in _Shapes)
			{
				if (result == null)
					result = item.GetBounds();
				else
					result = result.Union(item.GetBounds());
			}

			return result;
		}

		#region IList<GeoShape> Members

		public GeoShape this[int index]
		{
			get
			{
				return _Shapes[index];
			}
			set
			{
				_Shapes[index] = value;
			}
		}

		#endregion

		#region ICollection<GeoShape> Members

		/// <summary>
		/// Backing store for all list members, declared here beside the ICollection members;
		/// IsReadOnly is always false.
		/// </summary>
		private List<GeoShape> _Shapes = new List<GeoShape>();

		public Int32 Count
		{
			get
			{
				return _Shapes.Count;
			}
		}

		public Boolean IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public void Add(GeoShape item)
		{
			_Shapes.Add(item);
		}

		public void Clear()
		{
			_Shapes.Clear();
		}

		public Boolean Contains(GeoShape item)
		{
			return _Shapes.Contains(item);
		}

		public void CopyTo(GeoShape[] array, Int32 arrayIndex)
		{
			_Shapes.CopyTo(array, arrayIndex);
		}

		public IEnumerator<GeoShape> GetEnumerator()
		{
			return _Shapes.GetEnumerator();
		}

		public Int32 IndexOf(GeoShape item)
		{
			return _Shapes.IndexOf(item);
		}

		public void Insert(Int32 index, GeoShape item)
		{
			_Shapes.Insert(index, item);
		}

		public Boolean Remove(GeoShape item)
		{
			return _Shapes.Remove(item);
		}

		public void RemoveAt(Int32 index)
		{
			_Shapes.RemoveAt(index);
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _Shapes.GetEnumerator();
		}

		#endregion
	}
}
