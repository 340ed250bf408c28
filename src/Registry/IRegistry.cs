/*
 * Contract for reading and writing named registry values in one location, with string shortcuts
 * over the object-typed calls.
 */
using Microsoft.Win32;

namespace SetUp.Helpers.Registry
{
  public interface IRegistry
  {
    object ReadRegistryValue(string key, object value);

    string ReadRegistryValue(string key, string value);

    void WriteRegistryValue(string key, object value, RegistryValueKind kind);

    void WriteRegistryValue(string key, string value);
  }
}
