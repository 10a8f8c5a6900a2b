using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities {
	/// <summary>
	/// Specifies available shutdown options.
	/// </summary>
	public enum RestartOptions {
		/// <summary>
		/// Shuts down all processes running in the security context of the process that called the ExitWindowsEx function. Then it logs the user off.
		/// </summary>
		LogOff   =  0x00000000,

		/// <summary>
		/// Powers off the computer if flag SHUTDOWN_POWEROFF is specified.
		/// </summary>
		PowerOff =  0x00000008,

		/// <summary>
		/// Shuts down the system and then restarts the system.
		/// </summary>
		Reboot   =  0x00000002,

		/// <summary>
		/// Shuts down the system to a point at which it is safe to turn off the power.
		/// </summary>
		/// <remarks>
		/// All file buffers have been flushed to disk, and all running processes have stopped. If the system supports the power-off feature, the power is also turned off.
		/// If the system does not support power-off, it displays a message indicating that it is safe to turn off the power.
		/// </remarks>
		ShutDown =  0x00000001,

		/// <summary>
		/// Suspends the computer.
		/// </summary>
		Suspend  =  -1,

		/// <summary>
		/// Puts the computer into hibernation.
		/// </summary>
		Hibernate = -2
	}

	//-----------------------------------------------
	// - Start declaration of required structures. -
	//-----------------------------------------------
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct TOKEN_PRIVILEGES {
		/// <summary>
		/// Holds a single LUID_AND_ATTRIBUTES inline, so PrivilegeCount should be 1. The packed
		/// size is 16 bytes.
		/// </summary>
		public int PrivilegeCount;
		public LUID_AND_ATTRIBUTES Privileges;
	}

	/// <summary>
	/// Pack=1 removes padding, so the two ints marshal as 8 bytes, low part first.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct LUID {
		public int LowPart;
		public int HighPart;
	}

	/// <summary>
	/// Marshals as 12 bytes: the 8-byte LUID followed by the 4-byte Attributes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct LUID_AND_ATTRIBUTES {
		public LUID pLuid;
		public int  Attributes;
	}
}
