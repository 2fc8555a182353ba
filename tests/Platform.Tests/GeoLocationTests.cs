using System;
using Platform.Geo;
using Xunit;

namespace Platform.Tests
{
	public class GeoLocationTests
	{
		[Fact]
		public void AddressSummaryLeavesOutTheCountryOnlyForNLD()
		{
			var location = new GeoLocation() { Street = "Evert van de Beekstraat", StreetNumber = "202", Town = "Schiphol", Region = "Noord-Holland", Country = "Netherlands", CountryCode = "NL" };

			Assert.Equal("Evert van de Beekstraat 202, Schiphol Noord-Holland, Netherlands", location.AddressSummary);

			location.CountryCode = "NLD";
			location.Street = null;
			Assert.Equal("202, Schiphol Noord-Holland", location.AddressSummary);
		}

		[Fact]
		public void ExceptionsCarryTheirStatus()
		{
			var code = new GeoCodeException(GeoCodeStatus.BadLocation);
			var route = new GeoRouteException(GeoRouteStatus.NoRouteFound);

			Assert.Equal(GeoCodeStatus.BadLocation, code.Status);
			Assert.Equal("GeoCoding Failed: BadLocation", code.Message);
			Assert.Equal(GeoRouteStatus.NoRouteFound, route.Status);
			Assert.Equal("Routing Failed: NoRouteFound", route.Message);
		}
	}
}
