/*
 * Exposes the four predefined registry roots as shared static RegistryKey instances, each built
 * from its root handle value and name; the constructor does nothing.
 */
namespace OpenNETCF.Win32
{
	public sealed class Registry
	{
		public static readonly RegistryKey LocalMachine = new RegistryKey(0x80000002u, "HKEY_LOCAL_MACHINE", true, true);
		public static readonly RegistryKey CurrentUser = new RegistryKey(0x80000001u, "HKEY_CURRENT_USER", true, true);
		public static readonly RegistryKey ClassesRoot = new RegistryKey(0x80000000u, "HKEY_CLASSES_ROOT", true, true);
		public static readonly RegistryKey Users = new RegistryKey(0x80000003u, "HKEY_USERS", true, true);

		public Registry(){}
	}
}
