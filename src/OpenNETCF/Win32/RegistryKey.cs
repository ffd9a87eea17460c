using System;
using System.Security.Permissions;

namespace OpenNETCF.Win32
{
	/// <summary>
	/// These are the predefined Win32 registry root handles (HKEY_CLASSES_ROOT, HKEY_CURRENT_USER
	/// and so on). The exact numbers are fixed by Windows and must not change.
	/// </summary>
	internal enum RootKeys : uint
	{
		ClassesRoot = 0x80000000,
		CurrentUser = 0x80000001,
		LocalMachine = 0x80000002,
		Users = 0x80000003,
	}

	#region Description
	/// <summary>
	/// Specifies the data types to use when storing values in the registry, or identifies 
	/// the data type of a value in the registry.
	/// </summary>
	#endregion
	public enum RegistryValueKind
	{
		// 
		// Summary:
		//     An unsupported registry data type.
		Unknown = 0,
		//
		// Summary:
		//     A null-terminated string.
		String = 1,
		//
		// Summary:
		//     A null-terminated string that contains unexpanded references to environment
		//     variables that are resolved when a value is retrieved.
		ExpandString = 2,
		//
		// Summary:
		//     Binary data in any form.
		Binary = 3,
		//
		// Summary:
		//     A 32-bit binary number.
		DWord = 4,
		//
		// Summary:
		//     An array of null-terminated strings, terminated by two null characters.
		MultiString = 7,
	}
}
