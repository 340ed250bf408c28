/*
 * Hands out IWebClient instances. Current can be reassigned, and the default builds a fresh
 * WebClient on each call.
 */
namespace SetUp.Helpers.Web
{
  public interface IWebClientFactory
  {
    IWebClient Create();
  }

  public class WebClientFactory : IWebClientFactory
  {
    public static IWebClientFactory Current = new WebClientFactory();
    public IWebClient Create() => new WebClient();
  }
}
