/*
 * Checks that values written through Registry.Current read back with their kind, and that reads
 * give the caller's default only when the name is absent.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace SetUp.Helpers.Tests
{
  using Registry = SetUp.Helpers.Registry.Registry;

  /// <summary>
  /// Runs against Mono's own registry, whose HKLM needs root to write.
  /// </summary>
  public class RegistryTests
  {
    /// <summary>
    /// A fresh GUID-based name for each test instance keeps values from other tests and earlier
    /// runs apart, so the name starts out absent.
    /// </summary>
    private readonly string name = "test-" + Guid.NewGuid();

    [Fact]
    public void WrittenValuesReadBack()
    {
      Registry.Current.WriteRegistryValue(name, "1.2.3");
      Assert.Equal("1.2.3", Registry.Current.ReadRegistryValue(name, "none"));

      Registry.Current.WriteRegistryValue(name + "-dword", 7, RegistryValueKind.DWord);
      Assert.Equal(7, Registry.Current.ReadRegistryValue(name + "-dword", (object)null));
    }

    [Fact]
    public void ReadGivesDefaultForAbsentNameAndNullStringForDWord()
    {
      Assert.Equal("none", Registry.Current.ReadRegistryValue(name, "none"));
      Assert.Equal(5, Registry.Current.ReadRegistryValue(name, (object)5));

      Registry.Current.WriteRegistryValue(name, 7, RegistryValueKind.DWord);
      // Once the name holds a DWord, a read with a string default gives null rather than "none",
      // because the name is now present.
      Assert.Null(Registry.Current.ReadRegistryValue(name, "none"));
    }
  }
}
