/*
 * Outcome codes for a routing attempt, with Success as the default zero value.
 */
namespace Platform.Geo
{
	public enum GeoRouteStatus
	{
		Success,
		UnknownError,
		InvalidCredentials,
		NoRouteFound,
		NoRouteFoundWithGivenOptions,
		StartPointNotFound,
		EndPointNotFound,
		NoPedestrianRouteFound,
		NetworkFailure,
		NotSupported
	}
}
