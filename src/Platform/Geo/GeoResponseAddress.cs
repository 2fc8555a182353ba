/*
 * Address reply holding a geocoding status and the matched locations.
 */
namespace Platform.Geo
{
	public class GeoResponseAddress : GeoResponse
	{
		public GeoCodeStatus Status { get; set; }

		public GeoLocation[] Addresses { get; set; }
	}
}
