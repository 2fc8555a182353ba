using System;
using Platform.Net;
using Xunit;

namespace Platform.Tests
{
	public class NetStringReaderTests
	{
		[Fact]
		public void ReaderConsumesOnlyWhatMatches()
		{
			var reader = new NetStringReader("Point  (1 2,-6)");

			Assert.Equal(-1, reader.StartsWith("POINT"));
			Assert.Equal(1, reader.StartsWith("LINE", "Point"));
			Assert.Equal(-1, reader.ReadPattern("POINT"));
			Assert.Equal(0, reader.ReadPattern(true, "POINT"));
			Assert.Equal(-1, reader.ReadPattern(true, "POINT"));
			Assert.False(reader.Read('('));
			reader.Skip();
			Assert.True(reader.Read('('));
			Assert.Equal("1", reader.ReadToken());
			reader.Skip();
			Assert.Equal("2", reader.ReadToken());
			Assert.Equal("", reader.ReadToken());
			Assert.True(reader.Read(','));
			Assert.Equal("-6", reader.ReadToken());
			Assert.Equal(')', reader.Peek());
			Assert.True(reader.Read(')'));
			Assert.Equal(-1, reader.Peek());
		}
	}
}
