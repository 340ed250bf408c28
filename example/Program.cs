using System;
using SetUp.Helpers.Web;

namespace SetUp.Helpers.Example
{
  using Registry = SetUp.Helpers.Registry.Registry;

  /// <summary>
  /// Usage: Example.exe value url. Stores value as "ExampleVersion", reads it back and downloads
  /// url.
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      Registry.Current.WriteRegistryValue("ExampleVersion", args[0]);
      Console.WriteLine("Read back: " + Registry.Current.ReadRegistryValue("ExampleVersion", "(absent)"));
      using (IWebClient client = WebClientFactory.Current.Create())
      {
        Console.WriteLine("Downloaded: " + client.DownloadString(args[1]));
      }
    }
  }
}
