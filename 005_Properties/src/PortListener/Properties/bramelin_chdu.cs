using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

internal static partial class StringLookup
{
	private sealed partial class ResourceReader
	{
		private Stream stream;

		private byte[] buffer;

		public ResourceReader(Stream source)
		{
			stream = source;
			buffer = new byte[4];
		}
	}

	private static ResourceReader reader;

	private static StringFlags flags;

	private static short fixedKeyLength;

	private static int state;

	private static byte[] sharedKey;

	private static int seed;

	private static int storedKey;

	private static Dictionary<int, string> cache;

	private static byte[] tokenBytes;

	[MethodImpl(MethodImplOptions.NoInlining)]
	static StringLookup()
	{
		int baseValue = 1852533133;
		int offset = -1246589497 - baseValue;
		cache = new Dictionary<int, string>(baseValue + -656688382 - offset);
		int depth = 2;
		StackTrace stackTrace = new StackTrace(depth, fNeedFileInfo: false);
		depth -= 2;
		StackFrame frame = stackTrace.GetFrame(depth);
		int frameIndex = depth;
		if (frame == null)
		{
			stackTrace = new StackTrace();
			frameIndex = 1;
			frame = stackTrace.GetFrame(frameIndex);
		}
		int mix = -~~-(-~~-(-~~(-1688339567 - baseValue ^ offset))) ^ ~-~-(-~~-~((baseValue ^ -879422382) + offset));
		MethodBase method = frame != null ? frame.GetMethod() : null;
		if (frame != null)
		{
			mix ^= ~-~-(-~~-~(409879892 - baseValue ^ offset));
		}
		Type type = method != null ? method.DeclaringType : null;
		if (type == typeof(RuntimeMethodHandle))
		{
			mix ^= baseValue + 1246590304 + offset + depth;
			flags = StringFlags.Reflected | flags;
		}
		else if (type == null)
		{
			if (IsTrustedCaller(stackTrace, frameIndex))
			{
				mix ^= -~-~~-~-~-~(656666541 - baseValue ^ offset) - depth;
				flags |= StringFlags.Trusted;
			}
			else
			{
				mix ^= ~-~-(-~~-~((690878988 ^ baseValue) - offset));
				flags |= StringFlags.Untrusted;
			}
		}
		else
		{
			flags = StringFlags.Trusted | flags;
			mix ^= ~-~-(-~~-~(baseValue + 1246565458 + offset)) - depth;
		}
		seed += mix;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetString(int id)
	{
		lock (cache)
		{
			if (cache.TryGetValue(id, out var value))
			{
				return value;
			}
			return Decrypt(id, addToCache: true);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string Decrypt(int id, bool addToCache)
	{
		int baseValue = 137465772;
		int offset = -773288982 ^ baseValue;
		bool checkCache = false;
		while (true)
		{
			string result;
			if (checkCache && cache.TryGetValue(id, out result))
			{
				return result;
			}
			int key;
			if (reader == null)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				state |= -779090152 + baseValue ^ offset;
				StringBuilder nameBuilder = new StringBuilder();
				int chunk = (-236016665 ^ baseValue) - offset;
				nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
				chunk = baseValue + -240413542 ^ offset;
				nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
				chunk = (baseValue ^ 1310233711) + offset;
				nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
				chunk = 34714613 - baseValue - offset;
				nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
				chunk = -236147735 ^ baseValue ^ offset;
				nameBuilder.Append((char)(chunk >> 16)).Append((char)chunk);
				chunk = baseValue + -239954783 - offset;
				nameBuilder.Append((char)chunk).Append((char)(chunk >> 16));
				chunk = -773280790 ^ baseValue ^ offset;
				nameBuilder.Append((char)chunk);
				Stream resourceStream = executingAssembly.GetManifestResourceStream(nameBuilder.ToString());
				int depth = 2;
				StackTrace stackTrace = new StackTrace(depth, fNeedFileInfo: false);
				state ^= baseValue + 502629716 + offset | depth;
				depth -= 2;
				StackFrame frame = stackTrace.GetFrame(depth);
				int frameIndex = depth;
				if (frame == null)
				{
					stackTrace = new StackTrace();
					frameIndex = 1;
					frame = stackTrace.GetFrame(frameIndex);
				}
				MethodBase methodBase = frame != null ? frame.GetMethod() : null;
				state ^= depth + ((baseValue ^ -773289110) - offset);
				Type type = methodBase != null ? methodBase.DeclaringType : null;
				if (frame == null)
				{
					state ^= -502535007 - baseValue ^ offset;
				}
				bool flag = type == typeof(RuntimeMethodHandle);
				state ^= (773288950 ^ baseValue) + offset;
				if (!flag)
				{
					flag = type == null;
					if (flag)
					{
						if (IsTrustedCaller(stackTrace, frameIndex))
						{
							flag = false;
						}
						else
						{
							state ^= -777466583 + baseValue ^ offset;
						}
					}
				}
				if (flag == (stackTrace != null))
				{
					state = 32 ^ state;
				}
				state ^= (773233292 ^ baseValue) + offset | 1 + depth;
				reader = new ResourceReader(resourceStream);
				short keyLength = (short)(reader.ReadInt16() ^ (short)(-~-~~-(-~~(baseValue + -777536121 ^ offset))));
				if (keyLength == 0)
				{
					fixedKeyLength = (short)(reader.ReadInt16() ^ (short)(~-(-~~-(-~~-~((773262999 ^ baseValue) + offset)))));
				}
				else
				{
					sharedKey = reader.ReadBytes(keyLength);
				}
				AssemblyName assemblyName = GetAssemblyName(executingAssembly);
				tokenBytes = GetPublicKeyToken(assemblyName);
				key = seed;
				seed = 0;
				key ^= -394180897 + baseValue - offset;
				long signature = MachineSignature.ComputeMachineSignature();
				key ^= (int)signature;
				key ^= baseValue ^ -392244840 ^ offset;
				key ^= 1529258724 - baseValue + offset;
				int mixValue = key;
				int step = baseValue + -777554809 ^ offset;
				int accumulator = (baseValue ^ -1204389525) + offset + mixValue ^ (1874847042 - baseValue ^ offset);
				int start = accumulator;
				ISequence<int> sequence = (new Iterators.CountIterator(baseValue ^ 773288980 | offset)
				{
					Position = start
				}).GetEnumerator();
				try
				{
					while (((IEntryCursor)sequence).MoveNext())
					{
						int value = sequence.GetCurrent();
						accumulator ^= value - step;
						step -= accumulator + 3 >> 8;
					}
				}
				finally
				{
					if (sequence != null)
					{
						sequence.Release();
					}
				}
				int mixed = accumulator;
				key ^= -~~-(-~-~-~~((baseValue ^ 1567128838) - offset));
				int adjustment = mixed * (-777549497 + baseValue - offset) % (-525346473 - baseValue ^ offset);
				key += adjustment;
				storedKey = key;
				state = state & 1045990104 - baseValue + offset ^ (-773287578 ^ baseValue) - offset;
				if (((int)flags & -~-~-~~-~(baseValue + 502623243 ^ offset)) == 0)
				{
					state = -502579284 - baseValue - offset;
				}
			}
			else
			{
				key = storedKey;
			}
			if (state == (baseValue ^ 773204184) + offset)
			{
				return new string(new char[3]
				{
					(char)(-502623286 - baseValue ^ offset),
					'0',
					(char)((baseValue ^ 773288894) + offset)
				});
			}
			int position = id ^ (-379372423 - baseValue ^ offset) ^ key;
			position ^= (984938251 ^ baseValue) - offset;
			reader.GetStream().Position = position;
			byte[] entryKey;
			if (sharedKey != null)
			{
				entryKey = sharedKey;
			}
			else
			{
				short entryKeyLength = ((fixedKeyLength == -1) ? ((short)(reader.ReadInt16() ^ 502629240 + baseValue + offset ^ position)) : fixedKeyLength);
				if (entryKeyLength == 0)
				{
					entryKey = null;
				}
				else
				{
					entryKey = reader.ReadBytes(entryKeyLength);
					for (int i = 0; i != entryKey.Length; i++)
					{
						entryKey[i] ^= (byte)(storedKey >> ((i & 3) << 3));
					}
				}
			}
			int header = reader.ReadInt32() ^ position ^ ~-(-~~-~-~((baseValue ^ -2093846924) - offset)) ^ key;
			if (header == (baseValue + 502623244 | offset))
			{
				byte[] redirect = reader.ReadBytes(4);
				id = (2093846921 ^ baseValue) + offset ^ key;
				id = (redirect[2] | (redirect[3] << 16) | (redirect[0] << 8) | (redirect[1] << 24)) ^ -id;
				checkCache = true;
				continue;
			}
			bool isAscii = (header & (1644860402 - baseValue ^ offset)) != 0;
			bool isCompressed = (header & baseValue + 1576365070 + offset) != 0;
			bool skipCache = (header & (-236418070 ^ baseValue ^ offset)) != 0;
			header &= -234187791 - baseValue - offset;
			byte[] data = reader.ReadBytes(header);
			byte keyByte = entryKey[1];
			int length = data.Length;
			byte previous = (byte)(length + 11 ^ 7 + keyByte);
			uint generator = (entryKey[0] | ((uint)entryKey[2] << 8)) + ((uint)previous << 3);
			ushort mask = 0;
			for (int j = 0; j < length; j++)
			{
				if ((j & 1) == 0)
				{
					generator = generator * (uint)((baseValue ^ 773566491) + offset) + (uint)(baseValue + -775025959 ^ offset);
					mask = (ushort)(generator >> 16);
				}
				byte maskByte = (byte)mask;
				mask >>= 8;
				byte current = data[j];
				data[j] = (byte)(current ^ keyByte ^ 3 + previous ^ maskByte);
				previous = current;
			}
			byte[] decoded = data;
			if ((tokenBytes != null) != !(state == (baseValue ^ -775945376) - offset))
			{
				for (int k = 0; k < header; k++)
				{
					byte tokenByte = tokenBytes[7 & k];
					tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
					decoded[k] = (byte)(decoded[k] ^ tokenByte);
				}
			}
			int check = state - 12;
			int outputLength;
			byte[] output;
			if (!isCompressed)
			{
				output = decoded;
				outputLength = header;
			}
			else
			{
				outputLength = decoded[2] | (decoded[0] << 16) | (decoded[3] << 8) | (decoded[1] << 24);
				output = new byte[outputLength];
				Decompress(decoded, 4, output);
			}
			if (isAscii && check == 779162592 - baseValue + offset)
			{
				char[] chars = new char[outputLength];
				for (int l = 0; l < outputLength; l++)
				{
					chars[l] = (char)output[l];
				}
				result = new string(chars);
			}
			else
			{
				result = Encoding.Unicode.GetString(output, 0, output.Length);
			}
			check += (-773289111 ^ baseValue) - offset + (check & 3) << 5;
			if (check != baseValue + 504235176 + offset)
			{
				int number = header + id ^ (baseValue ^ -774455022) - offset ^ check & 502624539 + baseValue + offset;
				StringBuilder formatBuilder = new StringBuilder();
				int formatChar = -502623158 - baseValue - offset;
				formatBuilder.Append((char)(byte)formatChar);
				result = number.ToString(formatBuilder.ToString());
			}
			if (!skipCache & addToCache)
			{
				result = string.Intern(result);
				cache[id] = result;
				if (cache.Count == (-777554841 + baseValue ^ offset))
				{
					reader.Close();
					reader = null;
					sharedKey = null;
					tokenBytes = null;
				}
			}
			return result;
		}
	}

	private static AssemblyName GetAssemblyName(Assembly assembly)
	{
		try
		{
			return assembly.GetName();
		}
		catch
		{
			return new AssemblyName(assembly.FullName);
		}
	}

	private static byte[] GetPublicKeyToken(AssemblyName assemblyName)
	{
		byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
		if (publicKeyToken != null && publicKeyToken.Length == 0)
		{
			publicKeyToken = null;
		}
		return publicKeyToken;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller(StackTrace trace, int index)
	{
		index++;
		Assembly assembly = trace.GetFrame(index)?.GetMethod()?.DeclaringType?.Assembly;
		if (assembly != null)
		{
			AssemblyName assemblyName = GetAssemblyName(assembly);
			byte[] array = GetPublicKeyToken(assemblyName);
			if (array != null && array.Length == 8 && array[0] == 183 && array[7] == 137)
			{
				return true;
			}
		}
		while (true)
		{
			index++;
			StackFrame frame = trace.GetFrame(index);
			if (frame == null)
			{
				return false;
			}
			assembly = frame.GetMethod()?.DeclaringType?.Assembly;
			if (assembly != null && assembly == typeof(StringLookup).Assembly)
			{
				return true;
			}
		}
	}

	private static void Decompress(byte[] input, int offset, byte[] output)
	{
		int written = 0;
		int bit = 128;
		int flagByte = 0;
		int total = output.Length;
		while (written < total)
		{
			if ((bit <<= 1) == 256)
			{
				bit = 1;
				flagByte = input[offset++];
			}
			if ((flagByte & bit) != 0)
			{
				int count = (input[offset] >> 2) + 3;
				int distance = ((input[offset] << 8) | input[offset + 1]) & 0x3FF;
				offset += 2;
				int source = written - distance;
				if (source < 0)
				{
					break;
				}
				while ((count = count - 1) >= 0 && written < total)
				{
					output[written++] = output[source++];
				}
			}
			else
			{
				output[written++] = input[offset++];
			}
		}
	}
}
internal sealed class ValueEntry
{
	private string key;

	private List<byte> rawValue;

	public ValueEntry(string name, string text)
	{
		SetKey(name);
		SetRawValue(ByteConverter.TextToBytes(text));
	}

	public ValueEntry(string name, List<byte> bytes)
	{
		SetKey(name);
		SetRawValue(bytes);
	}

	public string GetKey()
	{
		return key;
	}

	public void SetKey(string name)
	{
		key = name;
	}

	public string GetValueText()
	{
		return ByteConverter.BytesToText(GetRawValue());
	}

	public List<byte> GetRawValue()
	{
		return rawValue;
	}

	public void SetRawValue(List<byte> bytes)
	{
		rawValue = bytes;
	}
}
internal sealed class PortDescriptor
{
	private string deviceName;

	private string deviceType;

	private string matchKey;

	public PortDescriptor(string name, string type, string key)
	{
		SetDeviceName(name);
		SetDeviceType(type);
		SetMatchKey(key);
	}

	public string GetDeviceName()
	{
		return deviceName;
	}

	private void SetDeviceName(string value)
	{
		deviceName = value;
	}

	public string GetDeviceType()
	{
		return deviceType;
	}

	private void SetDeviceType(string value)
	{
		deviceType = value;
	}

	public string GetMatchKey()
	{
		return matchKey;
	}

	private void SetMatchKey(string value)
	{
		matchKey = value;
	}
}
internal static partial class MachineSignature
{
	private sealed partial class ChecksumCache
	{
		private int lowPart;

		private int highPart;

		internal ChecksumCache()
		{
			SetValue(0L);
		}
	}

	private sealed class TokenCalculator
	{
		public TokenCalculator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ComputeToken()
		{
			return TokenMixer.Combine(GetMetadataToken(typeof(TokenCalculator)), TokenMixer.Scramble(TokenMixer.Merge(GetMetadataToken(typeof(TokenSource)), GetMetadataToken(typeof(SignatureSeed))), TokenMixer.Scramble(GetMetadataToken(typeof(FrameMarker)) ^ unchecked(-~-~~-(-~~-1946113063)), TokenSource.GetToken())));
		}
	}

	private sealed partial class SignatureSeed
	{
		public SignatureSeed()
		{
		}
	}

	private sealed class FrameMarker
	{
		public FrameMarker()
		{
		}
	}

	private sealed partial class TokenSource
	{
		public TokenSource()
		{
		}
	}

	private static ChecksumCache checksumCache = new ChecksumCache();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static long ComputeMachineSignature()
	{
		if (Assembly.GetCallingAssembly() != typeof(MachineSignature).Assembly || !IsCallerValid())
		{
			return 0L;
		}
		long signature;
		lock (checksumCache)
		{
			signature = checksumCache.GetValue();
			if (signature == 0L)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				List<byte> list = new List<byte>();
				AssemblyName assemblyName;
				try
				{
					assemblyName = executingAssembly.GetName();
				}
				catch
				{
					assemblyName = new AssemblyName(executingAssembly.FullName);
				}
				byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
				if (publicKeyToken != null && publicKeyToken.Length == 0)
				{
					publicKeyToken = null;
				}
				if (publicKeyToken != null)
				{
					list.AddRange(publicKeyToken);
				}
				list.AddRange(Encoding.Unicode.GetBytes(assemblyName.Name));
				int typeToken = GetMetadataToken(typeof(MachineSignature));
				int seedValue = SignatureSeed.GetSeed();
				list.Add((byte)(typeToken >> 16));
				list.Add((byte)(seedValue >> 8));
				list.Add((byte)typeToken);
				list.Add((byte)(seedValue >> 16));
				list.Add((byte)(typeToken >> 24));
				list.Add((byte)(seedValue >> 24));
				list.Add((byte)(typeToken >> 8));
				list.Add((byte)seedValue);
				int count = list.Count;
				ulong hash = 0uL;
				for (int i = 0; i != count; i++)
				{
					hash += list[i];
					hash += hash << 20;
					hash ^= hash >> 12;
					list[i] = 0;
				}
				hash += hash << 6;
				hash ^= hash >> 22;
				hash += hash << 30;
				signature = (long)hash;
				signature ^= 2794008629827955324L;
				checksumCache.SetValue(signature);
			}
			return signature;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsCallerValid()
	{
		if (!IsCalledFromOwnAssembly())
		{
			return false;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsCalledFromOwnAssembly()
	{
		StackTrace stackTrace = new StackTrace();
		StackFrame frame = stackTrace.GetFrame(3);
		MethodBase methodBase = frame?.GetMethod();
		Type type = methodBase?.DeclaringType;
		if (type == typeof(RuntimeMethodHandle))
		{
			return false;
		}
		if (type == null)
		{
			return false;
		}
		if (type.Assembly != typeof(MachineSignature).Assembly)
		{
			return false;
		}
		return true;
	}

	private static int GetMetadataToken(Type type)
	{
		return type.MetadataToken;
	}
}
internal sealed class ParsedRecord
{
	private string recordType;

	private List<ValueEntry> entries;

	public ParsedRecord(List<byte> data)
	{
		if (data.Count >= 2)
		{
			SetRecordType(ByteConverter.BytesToText(data.GetRange(0, 2)));
		}
		SetEntries(new List<ValueEntry>());
	}

	public string GetRecordType()
	{
		return recordType;
	}

	public void SetRecordType(string value)
	{
		recordType = value;
	}

	public List<ValueEntry> GetEntries()
	{
		return entries;
	}

	private void SetEntries(List<ValueEntry> value)
	{
		entries = value;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine(StringLookup.GetString(-964887054) + GetRecordType());
		if (GetEntries().Count > 0)
		{
			stringBuilder.AppendLine(StringLookup.GetString(-964887069));
			foreach (ValueEntry item in GetEntries())
			{
				stringBuilder.AppendLine(StringLookup.GetString(-964887086) + item.GetKey() + StringLookup.GetString(-964887097) + item.GetValueText());
			}
		}
		return stringBuilder.ToString();
	}
}
internal static class DeviceLookup
{
	private static bool MatchesPattern(string value, string pattern, StringComparison comparison)
	{
		bool leadingWildcard = pattern.StartsWith(StringLookup.GetString(-964887107));
		bool trailingWildcard = pattern.EndsWith(StringLookup.GetString(-964887107));
		if (leadingWildcard)
		{
			pattern = pattern.Substring(1);
		}
		if (trailingWildcard)
		{
			pattern = pattern.Substring(0, pattern.Length - 1);
		}
		if (leadingWildcard && trailingWildcard)
		{
			return value.Contains(pattern);
		}
		if (leadingWildcard)
		{
			return value.EndsWith(pattern, comparison);
		}
		if (trailingWildcard)
		{
			return value.StartsWith(pattern, comparison);
		}
		return value.Equals(pattern, comparison);
	}

	private static string GetPattern()
	{
		return StringLookup.GetString(-964887115);
	}

	public static string FindDeviceName()
	{
		string text = GetPattern();
		foreach (PortDescriptor item in DeviceQuery.QueryDriverDevices())
		{
			if (item.GetMatchKey() != null && MatchesPattern(item.GetMatchKey(), text, StringComparison.CurrentCultureIgnoreCase))
			{
				return item.GetDeviceName();
			}
		}
		return string.Empty;
	}
}
internal static class Startup
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		Application.Run(new MainForm());
	}
}
internal sealed class DetailRecord
{
	private List<byte> rawBytes;

	private List<ValueEntry> detailEntries;

	public DetailRecord(ParsedRecord record, List<byte> data)
	{
		SetDetailEntries(new List<ValueEntry>());
		string recordType = record.GetRecordType();
		if (recordType == StringLookup.GetString(-964887160))
		{
			if (data.Count >= 2)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887178), ByteConverter.BytesToText(data.GetRange(0, 2))));
			}
			if (data.Count >= 4)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887188), ByteConverter.ListToLong(data.GetRange(2, 2)).ToString()));
			}
			if (data.Count >= 8)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887206), ByteConverter.ListToLong(data.GetRange(4, 4)).ToString()));
			}
		}
		else if (recordType == StringLookup.GetString(-964887169))
		{
			if (data.Count >= 2)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887178), ByteConverter.BytesToText(data.GetRange(0, 2))));
			}
			if (data.Count >= 4)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887259), ByteConverter.ListToLong(data.GetRange(2, 2)).ToString()));
			}
			if (data.Count >= 8)
			{
				GetDetailEntries().Add(new ValueEntry(StringLookup.GetString(-964887273), ByteConverter.ListToLong(data.GetRange(4, 4)).ToString()));
			}
		}
	}

	public List<byte> GetRawBytes()
	{
		return rawBytes;
	}

	private void SetRawBytes(List<byte> value)
	{
		rawBytes = value;
	}

	public List<ValueEntry> GetDetailEntries()
	{
		return detailEntries;
	}

	private void SetDetailEntries(List<ValueEntry> value)
	{
		detailEntries = value;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		if (GetDetailEntries().Count > 0)
		{
			stringBuilder.AppendLine(StringLookup.GetString(-964887316));
			foreach (ValueEntry item in GetDetailEntries())
			{
				stringBuilder.AppendLine(StringLookup.GetString(-964887086) + item.GetKey() + StringLookup.GetString(-964887097) + item.GetValueText());
			}
		}
		return stringBuilder.ToString();
	}
}
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2
{
	private static ResourceManager resourceManager;

	private static CultureInfo resourceCulture;

	internal Resources2()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (resourceManager == null)
		{
			resourceManager = new ResourceManager(StringLookup.GetString(-964889179), typeof(Resources2).Assembly);
		}
		return resourceManager;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}
}
namespace PortListener.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default => defaultInstance;
	}
}
