/*
 * Abstract base for geo service replies, carrying an error text.
 */
using System;
using System.Net.Mime;
using Platform.Net;

namespace Platform.Geo
{
	public abstract class GeoResponse : GeoBase
	{
		public String Error { get; set; }
	}
}
