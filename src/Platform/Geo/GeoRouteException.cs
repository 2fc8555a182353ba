/*
 * Exception carrying a GeoRouteStatus, whose message reads like "Routing Failed: NoRouteFound" for
 * that value.
 */
using System;

namespace Platform.Geo
{
	public class GeoRouteException : Exception
	{
		private GeoRouteStatus _Status;

		public GeoRouteException(GeoRouteStatus status)
			: base(String.Format("Routing Failed: {0}", status))
		{
			_Status = status;
		}

		public GeoRouteStatus Status { get { return _Status; } }
	}
}
