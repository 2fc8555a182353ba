/*
 * Route reply holding a routing status and the routes found.
 */
namespace Platform.Geo
{
	public class GeoResponseRoute : GeoResponse
	{
		public GeoRouteStatus Status { get; set; }

		public GeoRoute[] Routes { get; set; }
	}
}
