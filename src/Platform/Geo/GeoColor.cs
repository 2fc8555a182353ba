/*
 * Plain RGBA color value whose four channels each hold a value from 0 to 255.
 */
using System;
using System.Net.Mime;
using Platform.Net;

namespace Platform.Geo
{
	public class GeoColor : GeoBase
	{
		public Byte Red { get; set; }

		public Byte Green { get; set; }

		public Byte Blue { get; set; }

		public Byte Alpha { get; set; }
	}
}
