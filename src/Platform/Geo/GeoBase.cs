/*
 * Empty base class that many geo model types derive from; it adds no members.
 */
using Platform.Net;
using Platform;

namespace Platform.Geo
{
	public class GeoBase
	{
	}
}
