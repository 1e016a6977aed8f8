using System;
using System.IO;

// The pieces of the string-lookup runtime (bramelin_chdu.cs) that the first commit lacks, with only
// what it takes to compile. This is no decoder: the reader reads no resource, and nothing here
// holds a key, a mixing function or a text.

[Flags]
internal enum StringFlags
{
	Trusted = 1,
	Untrusted = 2,
	Reflected = 4
}

internal interface ISequence<T> : IEntryCursor, IReleasable
{
	new T GetCurrent();
}

internal static class TokenMixer
{
	internal static int Combine(int first, int second)
	{
		return 0;
	}

	internal static int Merge(int first, int second)
	{
		return 0;
	}

	internal static int Scramble(int first, int second)
	{
		return 0;
	}
}

internal static partial class StringLookup
{
	private sealed partial class ResourceReader
	{
		/// <summary>
		/// The reader reads no resource: it sees an empty stream.
		/// </summary>
		public Stream GetStream()
		{
			return Stream.Null;
		}

		public short ReadInt16()
		{
			GetStream().Read(buffer, 0, 2);
			return BitConverter.ToInt16(buffer, 0);
		}

		public int ReadInt32()
		{
			GetStream().Read(buffer, 0, 4);
			return BitConverter.ToInt32(buffer, 0);
		}

		/// <summary>
		/// Stops at the end of the stream, like BinaryReader.ReadBytes.
		/// </summary>
		public byte[] ReadBytes(int count)
		{
			MemoryStream result = new MemoryStream();
			for (int i = 0; i < count; i++)
			{
				int value = GetStream().ReadByte();
				if (value < 0)
				{
					break;
				}
				result.WriteByte((byte)value);
			}
			return result.ToArray();
		}

		public void Close()
		{
			GetStream().Close();
		}
	}

	private static class Iterators
	{
		/// <summary>
		/// The sequence that the key set-up runs over; its values are not known, so it yields none.
		/// </summary>
		internal sealed class CountIterator : ISequence<int>
		{
			private int iteratorState;

			public CountIterator(int state)
			{
				iteratorState = state;
			}

			public int Position { get; set; }

			public ISequence<int> GetEnumerator()
			{
				return this;
			}

			public bool MoveNext()
			{
				return false;
			}

			public int GetCurrent()
			{
				return Position;
			}

			object IEntryCursor.GetCurrent()
			{
				return GetCurrent();
			}

			public void Reset()
			{
			}

			public void Release()
			{
			}
		}
	}
}

internal static partial class MachineSignature
{
	private sealed partial class ChecksumCache
	{
		internal long GetValue()
		{
			return ((long)highPart << 32) | (uint)lowPart;
		}

		internal void SetValue(long value)
		{
			lowPart = (int)value;
			highPart = (int)(value >> 32);
		}
	}

	private sealed partial class SignatureSeed
	{
		internal static int GetSeed()
		{
			return 0;
		}
	}

	private sealed partial class TokenSource
	{
		internal static int GetToken()
		{
			return 0;
		}
	}
}
