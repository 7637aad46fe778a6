// Stand-in for ProudNet's Message and Marshaler: a little-endian byte buffer (RmiID uint16, int/HostID int32,
// float IEEE-754 32-bit, bool 1 byte, string int32 byte count + UTF-8). Reads never throw and never move
// ReadOffset on failure; they return false and a default value.
using System;
using System.Buffers.Binary;
using System.Text;

namespace Nettention.Proud
{
	public class Message
	{
		internal byte[] data;
		internal int length;
		internal bool readFailed;

		public Message() { data = new byte[64]; }

		public Message(byte[] bytes) : this(bytes, 0, bytes.Length) { }

		public Message(byte[] bytes, int offset, int count)
		{
			data = new byte[Math.Max(count, 16)];
			Buffer.BlockCopy(bytes, offset, data, 0, count);
			length = count;
		}

		public bool SimplePacketMode { get; set; }
		public int ReadOffset { get; set; }
		public int Length { get { return length; } }

		public byte[] ToArray() { return data.AsSpan(0, length).ToArray(); }

		internal void Put(ReadOnlySpan<byte> b)
		{
			if (length + b.Length > data.Length)
				Array.Resize(ref data, Math.Max(data.Length * 2, length + b.Length));
			b.CopyTo(data.AsSpan(length));
			length += b.Length;
		}

		// Claims n bytes at ReadOffset; on failure nothing moves.
		internal bool Take(int n, out ReadOnlySpan<byte> b)
		{
			if (n < 0 || ReadOffset < 0 || ReadOffset + n > length)
			{
				readFailed = true;
				b = default;
				return false;
			}
			b = data.AsSpan(ReadOffset, n);
			ReadOffset += n;
			return true;
		}

		public void Write(RmiID id)
		{
			Span<byte> b = stackalloc byte[2];
			BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)id);
			Put(b);
		}

		public bool Read(out RmiID id)
		{
			id = RmiID.RmiID_None;
			if (!Take(2, out ReadOnlySpan<byte> b)) return false;
			id = (RmiID)BinaryPrimitives.ReadUInt16LittleEndian(b);
			return true;
		}
	}

	public static class Marshaler
	{
		public static void Write(Message msg, int b)
		{
			Span<byte> s = stackalloc byte[4];
			BinaryPrimitives.WriteInt32LittleEndian(s, b);
			msg.Put(s);
		}

		public static void Write(Message msg, float b) { Write(msg, BitConverter.SingleToInt32Bits(b)); }
		public static void Write(Message msg, HostID b) { Write(msg, (int)b); }
		public static void Write(Message msg, bool b) { msg.Put(stackalloc byte[1] { (byte)(b ? 1 : 0) }); }

		public static void Write(Message msg, string b)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(b ?? "");
			Write(msg, bytes.Length);
			msg.Put(bytes);
		}

		public static bool Read(Message msg, out int b)
		{
			b = 0;
			if (!msg.Take(4, out ReadOnlySpan<byte> s)) return false;
			b = BinaryPrimitives.ReadInt32LittleEndian(s);
			return true;
		}

		public static bool Read(Message msg, out float b)
		{
			bool ok = Read(msg, out int i);
			b = BitConverter.Int32BitsToSingle(i);
			return ok;
		}

		public static bool Read(Message msg, out HostID b)
		{
			bool ok = Read(msg, out int i);
			b = (HostID)i;
			return ok;
		}

		public static bool Read(Message msg, out bool b)
		{
			b = false;
			if (!msg.Take(1, out ReadOnlySpan<byte> s)) return false;
			b = s[0] != 0;
			return true;
		}

		// A short string leaves ReadOffset where it was and yields "".
		public static bool Read(Message msg, out string b)
		{
			b = "";
			int start = msg.ReadOffset;
			if (!Read(msg, out int n)) return false;
			if (!msg.Take(n, out ReadOnlySpan<byte> s))
			{
				msg.ReadOffset = start;
				return false;
			}
			b = Encoding.UTF8.GetString(s);
			return true;
		}
	}
}
