/*
 * Describes a place by its display text, a position and its address parts, and builds a one-line
 * address from those parts. Every property is a settable value with no checks. Only AddressSummary
 * computes anything.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Mime;
using Platform.Net;
using Platform;

namespace Platform.Geo
{
	public class GeoLocation : GeoBase
	{
		#region Properties

		public String DisplayName { get; set; }

		public String Description { get; set; }

		public GeoPosition Position { get; set; }

		public String BuildingFloor { get; set; }

		public String BuildingName { get; set; }

		public String BuildingRoom { get; set; }

		public String BuildingWing { get; set; }

		public String Continent { get; set; }

		public String Country { get; set; }

		public String CountryCode { get; set; }

		public String District { get; set; }

		public String FormattedAddress { get; set; }

		public String Neighborhood { get; set; }

		public String PostCode { get; set; }

		public String Region { get; set; }

		public String RegionCode { get; set; }

		public String Street { get; set; }

		public String StreetNumber { get; set; }

		public String Town { get; set; }

		/// <summary>
		/// Each separator is added only when the next part is non-empty and the text built so far
		/// is not empty, so missing parts leave no doubled separators. For example, Street
		/// "Kerkstraat", StreetNumber "12", Town "Haarlem" and CountryCode "NLD" give "Kerkstraat
		/// 12, Haarlem".
		/// </summary>
		public String AddressSummary
		{
			get
			{
				var result = new StringBuilder();

				result.Append(Street ?? "");

				var streetNumberText = StreetNumber ?? "";

				if ((result.Length > 0) && !String.IsNullOrEmpty(streetNumberText))
					result.Append(" ");

				result.Append(streetNumberText);

				var townText = Town ?? "";

				if ((result.Length > 0) && !String.IsNullOrEmpty(townText))
					result.Append(", ");

				result.Append(townText);

				var regionText = Region ?? "";

				if ((result.Length > 0) && !String.IsNullOrEmpty(regionText))
					result.Append(" ");

				result.Append(regionText);

				var districtText = District ?? "";

				if ((result.Length > 0) && !String.IsNullOrEmpty(districtText))
					result.Append(" ");

				result.Append(districtText);

				// Country follows any non-empty text unless CountryCode is exactly "NLD". If
				// Country is null, ", " is still appended. An address with every part empty stays
				// "".
				if ((result.Length > 0) && (CountryCode != "NLD"))
					result.AppendFormat(", {0}", Country ?? "");

				return result.ToString();
			}
		}

		#endregion
	}
}
