/*
 * Outcome codes for a geocoding attempt, with Success as the default zero value.
 */
namespace Platform.Geo
{
	public enum GeoCodeStatus
	{
		Success,
		UnknownError,
		InvalidCredentials,
		BadLocation,
		IndexFailure,
		NetworkFailure,
		NotSupported
	}
}
