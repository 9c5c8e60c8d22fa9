/*
 * Describes a run of cells by line, column and length, plus on and type bytes, and compares by
 * value so equal rects match in hashed collections.
 */
namespace TalraVio.Remote
{
	public class RemoteRect
	{
		private byte _line;
		private byte _column;
		private byte _length;
		private byte _on;
		private byte _type;

		public RemoteRect(byte line, byte column, byte length, byte on, byte type)
		{
			_line = line;
			_column = column;
			_length = length;
			_on = on;
			_type = type;
		}

		public byte Line
		{
			get { return _line; }
		}

		public byte Column
		{
			get { return _column; }
		}

		public byte Length
		{
			get { return _length; }
		}

		public byte On
		{
			get { return _on; }
		}

		public byte Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Two rects are equal when all five bytes match.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((RemoteRect)obj).Line == Line
				&& ((RemoteRect)obj).Column == Column
				&& ((RemoteRect)obj).On == On
				&& ((RemoteRect)obj).Type == Type
				&& ((RemoteRect)obj).Length == Length;
		}

		public override int GetHashCode()
		{
			return Line << 24 | Column << 16 | Length << 8 | On << 4 ^ Type;
		}
	}
}
