/*
 * Reads and writes named values under one fixed HKEY_LOCAL_MACHINE subkey, opening and flushing
 * both keys on every call. The static Current instance is the shared default.
 */
using Microsoft.Win32;

namespace SetUp.Helpers.Registry
{
  public class Registry : IRegistry
  {
    public string ReadRegistryValue(string key, string value)
    {
      // The cast selects the object overload instead of recursing here. A stored value that is not
      // a string, such as a DWord, comes back as null.
      return ReadRegistryValue(key, (object)value) as string;
    }

    public object ReadRegistryValue(string key, object value)
    {
      object result = null;
      using (RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine)
      {
        // CreateSubKey also makes the subkey if it is missing, so even a read can create it;
        // GetValue returns the passed default when the name is absent.
        using (RegistryKey pelnoLorPluginVersionControl = localMachine.CreateSubKey(@"SOFTWARE\PelnoLorPluginVersionControl"))
        {
          result = pelnoLorPluginVersionControl.GetValue(key, value);
          pelnoLorPluginVersionControl.Flush();
        }
        localMachine.Flush();
      }

      return result;
    }

    public void WriteRegistryValue(string key, string value)
    {
      WriteRegistryValue(key, value, RegistryValueKind.String);
    }

    public void WriteRegistryValue(string key, object value, RegistryValueKind kind)
    {
      using (RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine)
      {
        using (RegistryKey pelnoLorPluginVersionControl = localMachine.CreateSubKey(@"SOFTWARE\PelnoLorPluginVersionControl"))
        {
          pelnoLorPluginVersionControl.SetValue(key, value, kind);
          pelnoLorPluginVersionControl.Flush();
        }
        localMachine.Flush();
      }
    }
    /// <summary>
    /// This field is public and assignable, so another IRegistry can replace the default instance.
    /// </summary>
    public static IRegistry Current = new Registry();
  }
}
