namespace Platform.Geo
{
	public interface IGeoShape
	{
		string ToWKT();

		GeoRectangle GetBounds();
	}
}
