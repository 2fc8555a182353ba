/*
 * Exception carrying a GeoCodeStatus, whose message reads like "GeoCoding Failed: BadLocation" for
 * that value.
 */
using System;

namespace Platform.Geo
{
	public class GeoCodeException : Exception
	{
		private GeoCodeStatus _Status;

		public GeoCodeException(GeoCodeStatus status)
			: base(String.Format("GeoCoding Failed: {0}", status))
		{
			_Status = status;
		}

		public GeoCodeStatus Status { get { return _Status; } }
	}
}
