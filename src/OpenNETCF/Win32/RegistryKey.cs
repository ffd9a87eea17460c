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
	/// Represents a key in the registry. Keys and values are kept in the framework's own registry
	/// (Microsoft.Win32.Registry), the hive picked from the root handle through RootKeys.
	/// </summary>
	#endregion
	public sealed class RegistryKey
	{
		private Microsoft.Win32.RegistryKey key;

		internal RegistryKey(uint handle, string name, bool isRoot, bool writable)
		{
			switch((RootKeys)handle)
			{
				case RootKeys.ClassesRoot: key = Microsoft.Win32.Registry.ClassesRoot; break;
				case RootKeys.CurrentUser: key = Microsoft.Win32.Registry.CurrentUser; break;
				case RootKeys.LocalMachine: key = Microsoft.Win32.Registry.LocalMachine; break;
				default: key = Microsoft.Win32.Registry.Users; break;
			}
		}

		private RegistryKey(Microsoft.Win32.RegistryKey key) { this.key = key; }

		#region Description
		/// <summary>
		/// Opens a subkey for writing; null when it does not exist.
		/// </summary>
		#endregion
		public RegistryKey OpenSubKey(string name)
		{
			Microsoft.Win32.RegistryKey sub = key.OpenSubKey(name, true);
			return sub == null ? null : new RegistryKey(sub);
		}

		#region Description
		/// <summary>
		/// Creates a subkey, or opens it for writing when it exists.
		/// </summary>
		#endregion
		public RegistryKey CreateSubKey(string name) { return new RegistryKey(key.CreateSubKey(name)); }

		#region Description
		/// <summary>
		/// Gets a value; null when it does not exist.
		/// </summary>
		#endregion
		public object GetValue(string name) { return key.GetValue(name); }

		public void SetValue(string name, object value) { key.SetValue(name, value); }

		public void Close() { key.Close(); }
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
