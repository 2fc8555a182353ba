using System;

namespace Platform.Net
{
	public class NetStringReader
	{
		private String _Text;
		private Int32 _Position;

		public NetStringReader(String text)
		{
			_Text = text;
		}

		public Int32 Peek()
		{
			return _Position < _Text.Length ? _Text[_Position] : -1;
		}

		public void Skip()
		{
			while (_Position < _Text.Length && Char.IsWhiteSpace(_Text[_Position]))
				_Position++;
		}

		public Boolean Read(Char c)
		{
			if (Peek() != c)
				return false;

			_Position++;
			return true;
		}

		public Int32 StartsWith(params String[] patterns)
		{
			return Match(false, patterns);
		}

		public Int32 ReadPattern(params String[] patterns)
		{
			return ReadPattern(false, patterns);
		}

		public Int32 ReadPattern(Boolean ignoreCase, params String[] patterns)
		{
			var index = Match(ignoreCase, patterns);
			if (index != -1)
				_Position += patterns[index].Length;

			return index;
		}

		public String ReadToken()
		{
			var start = _Position;
			while (_Position < _Text.Length && !Char.IsWhiteSpace(_Text[_Position]) && ",()".IndexOf(_Text[_Position]) == -1)
				_Position++;

			return _Text.Substring(start, _Position - start);
		}

		private Int32 Match(Boolean ignoreCase, String[] patterns)
		{
			var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			for (var i = 0; i < patterns.Length; i++)
				if (_Text.AsSpan(_Position).StartsWith(patterns[i], comparison))
					return i;

			return -1;
		}
	}
}
