/*
 * Writes a value through the wrapped registry key and reads it back, expecting null for a missing
 * name. It then removes the test key through the framework registry, without throwing if the key
 * is absent.
 */
using OpenNETCF.Win32;
using Xunit;

namespace fCalc.Tests
{
	public class RegistryKeyTests
	{
		private const string TestKey = "Software\\fCalc.Tests";

		[Fact]
		public void KeepsValuesInTheFrameworkRegistry()
		{
			try
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(TestKey);
				key.SetValue("id", "first");
				key.Close();
				RegistryKey again = Registry.CurrentUser.OpenSubKey(TestKey);
				Assert.Equal("first", again.GetValue("id"));
				Assert.Null(again.GetValue("missing"));
				again.Close();
			}
			finally
			{
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
			}
			Assert.Null(Registry.CurrentUser.OpenSubKey(TestKey));
		}
	}
}
