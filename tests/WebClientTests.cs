/*
 * Exercises the IWebClient from WebClientFactory.Current against a local HttpListener that echoes
 * each request back as method, raw URL, X-Test header and body. The constructor finds a free
 * loopback port, starts the listener and runs a background loop that serves requests one at a
 * time. Each test compares the replies, or the shared last field, with the expected echo. Dispose
 * closes the listener so the port is released.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SetUp.Helpers.Web;
using Xunit;

namespace SetUp.Helpers.Tests
{
  /// <summary>
  /// Talks to an HttpListener on 127.0.0.1 that answers each request with its method, path and
  /// query, X-Test header and body.
  /// </summary>
  public class WebClientTests : IDisposable
  {
    private readonly HttpListener listener = new HttpListener();
    private readonly string prefix;
    /// <summary>
    /// Set by the listener loop before each reply, so OpenWrite, which returns no reply body, can
    /// still be checked.
    /// </summary>
    private string last;

    public WebClientTests()
    {
      // Binding to port 0 lets the OS choose a free port. The listener is stopped at once so
      // HttpListener can take that port.
      var free = new TcpListener(IPAddress.Loopback, 0);
      free.Start();
      prefix = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
      free.Stop();
      listener.Prefixes.Add(prefix);
      listener.Start();
      Task.Run(() =>
      {
        while (true)
        {
          HttpListenerContext context = listener.GetContext();
          using (var reader = new StreamReader(context.Request.InputStream))
          {
            last = $"{context.Request.HttpMethod} {context.Request.RawUrl} {context.Request.Headers["X-Test"]}: {reader.ReadToEnd()}";
          }
          byte[] reply = Encoding.UTF8.GetBytes(last);
          context.Response.OutputStream.Write(reply, 0, reply.Length);
          context.Response.Close();
        }
      });
    }

    public void Dispose() => listener.Close();

    [Fact]
    public void DownloadsResolveBaseAddressAndSendQueryAndHeaders()
    {
      string fileName = Path.GetTempFileName();
      using (IWebClient client = WebClientFactory.Current.Create())
      {
        client.BaseAddress = prefix;
        client.QueryString.Add("v", "1");
        client.Headers.Add("X-Test", "yes");

        // Relative addresses resolve against BaseAddress, and the query and header set once go
        // with every download. So each echo carries ?v=1 and yes, with an empty body part.
        Assert.Equal("GET /string?v=1 yes: ", client.DownloadString("string"));
        Assert.Equal("GET /data?v=1 yes: ", Encoding.UTF8.GetString(client.DownloadData(new Uri(prefix + "data"))));
        client.DownloadFile("file", fileName);
        Assert.Equal("GET /file?v=1 yes: ", File.ReadAllText(fileName));
        using (var reader = new StreamReader(client.OpenRead(new Uri(prefix + "read"))))
        {
          Assert.Equal("GET /read?v=1 yes: ", reader.ReadToEnd());
        }
      }
      File.Delete(fileName);
    }

    [Fact]
    public void UploadsSendBodyWithPostOrGivenMethod()
    {
      string fileName = Path.GetTempFileName();
      File.WriteAllText(fileName, "file body");
      using (IWebClient client = WebClientFactory.Current.Create())
      {
        // No query or headers are set on this client, so the header slot in each echo is empty.
        // Uploads without a method use POST.
        Assert.Equal("POST /string : text", client.UploadString(prefix + "string", "text"));
        Assert.Equal("PUT /string : text", client.UploadString(new Uri(prefix + "string"), "PUT", "text"));
        byte[] data = Encoding.UTF8.GetBytes("data");
        Assert.Equal("PUT /data : data", Encoding.UTF8.GetString(client.UploadData(prefix + "data", "PUT", data)));

        string reply = Encoding.UTF8.GetString(client.UploadFile(new Uri(prefix + "file"), fileName));
        // The reply is only checked for its start and for the file text, not matched whole, since
        // the echoed body holds more than the file contents.
        Assert.StartsWith("POST /file : ", reply);
        Assert.Contains("file body", reply);

        using (Stream stream = client.OpenWrite(prefix + "write", "PUT"))
        {
          stream.Write(data, 0, data.Length);
        }
        // Disposing the stream sends the request, and the loop sets last before replying.
        Assert.Equal("PUT /write : data", last);
      }
      File.Delete(fileName);
    }
  }
}
