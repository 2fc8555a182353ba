/*
 * Choice of what a route should minimize: time, distance or both.
 */
namespace Platform.Geo
{
	public enum GeoOptimization
	{
		Time,
		Distance,
		Both
	}
}
