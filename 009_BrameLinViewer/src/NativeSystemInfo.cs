using System.Diagnostics.CodeAnalysis;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native system info.
/// </summary>
public static class NativeSystemInfo
{
	/// <summary>
	/// The system info.
	/// </summary>
	private struct SystemInfo
	{
		/// <summary>
		/// The processor architecture.
		/// </summary>
		public ushort ProcessorArchitecture;

		/// <summary>
		/// The reserved.
		/// </summary>
		public ushort Reserved;

		/// <summary>
		/// The page size.
		/// </summary>
		public uint PageSize;

		/// <summary>
		/// The minimum application address.
		/// </summary>
		public IntPtr MinimumApplicationAddress;

		/// <summary>
		/// The maximum application address.
		/// </summary>
		public IntPtr MaximumApplicationAddress;

		/// <summary>
		/// The active processor mask.
		/// </summary>
		public UIntPtr ActiveProcessorMask;

		/// <summary>
		/// The number of processors.
		/// </summary>
		public uint NumberOfProcessors;

		/// <summary>
		/// The processor type.
		/// </summary>
		public uint ProcessorType;

		/// <summary>
		/// The allocation granularity.
		/// </summary>
		public uint AllocationGranularity;

		/// <summary>
		/// The processor level.
		/// </summary>
		public ushort ProcessorLevel;

		/// <summary>
		/// The processor revision.
		/// </summary>
		public ushort ProcessorRevision;
	}

	/// <summary>
	/// The get native system info.
	/// </summary>
	/// <param name="systeminfo">
	/// The system info.
	/// </param>
	[DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]
	private static extern void GetNativeSystemInfo(ref SystemInfo systeminfo);

	/// <summary>
	/// The get system info.
	/// </summary>
	/// <param name="systeminfo">
	/// The system info.
	/// </param>
	[DllImport("kernel32.dll", EntryPoint = "GetSystemInfo")]
	private static extern void GetSystemInfo(ref SystemInfo systeminfo);

	/// <summary>
	/// The get processor architecture.
	/// </summary>
	/// <returns>
	/// The <see cref="OSArchitecture"/>.
	/// </returns>
	[SuppressMessage("ReSharper", "ExceptionNotDocumented")]
	public static OSArchitecture GetProcessorArchitecture()
	{
		var si = new SystemInfo();
		// GetNativeSystemInfo exists from version 5.1 onward. It reports the real architecture to
		// a 32-bit process under WOW64, where GetSystemInfo would report 32-bit.
		if (Environment.OSVersion.Version.Major > 5 || (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1))
		{
			GetNativeSystemInfo(ref si);
		}
		else
		{
			GetSystemInfo(ref si);
		}

		// Any value other than 0, 6 or 9 is reported as Unknown.
		switch (si.ProcessorArchitecture)
		{
			case 6: // PROCESSOR_ARCHITECTURE_IA64:
			case 9: // PROCESSOR_ARCHITECTURE_AMD64:
				return OSArchitecture.Arch64Bits;
				
			case 0: // PROCESSOR_ARCHITECTURE_INTEL
				return OSArchitecture.Arch32Bits;
			default:
				return OSArchitecture.Unknown;
		}
	}
}
