/*
 * Mirrors the synchronous members of System.Net.WebClient so that calling code can depend on an
 * interface and be given substitutes. Implementations are disposable, so callers should dispose
 * them after use.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace SetUp.Helpers.Web
{
  public interface IWebClient : IDisposable
  {
    Encoding Encoding { get; set; }
    /// <summary>
    /// In the WebClient-based implementation, relative string addresses passed to the methods below
    /// are resolved against BaseAddress when it is set.
    /// </summary>
    string BaseAddress { get; set; }
    WebHeaderCollection Headers { get; set; }
    NameValueCollection QueryString { get; set; }

    byte[] DownloadData(string address);
    byte[] DownloadData(Uri address);
    void DownloadFile(string address, string fileName);
    void DownloadFile(Uri address, string fileName);
    string DownloadString(Uri address);
    string DownloadString(string address);
    Stream OpenRead(Uri address);
    Stream OpenRead(string address);
    Stream OpenWrite(string address);
    /// <summary>
    /// Overloads without a method argument use the implementation's default HTTP method; those that
    /// take one send it as given.
    /// </summary>
    Stream OpenWrite(string address, string method);
    Stream OpenWrite(Uri address, string method);
    Stream OpenWrite(Uri address);
    byte[] UploadData(Uri address, string method, byte[] data);
    byte[] UploadData(string address, string method, byte[] data);
    byte[] UploadData(string address, byte[] data);
    byte[] UploadData(Uri address, byte[] data);
    byte[] UploadFile(Uri address, string method, string fileName);
    byte[] UploadFile(string address, string method, string fileName);
    byte[] UploadFile(Uri address, string fileName);
    byte[] UploadFile(string address, string fileName);
    /// <summary>
    /// String uploads and downloads encode and decode text with the Encoding property.
    /// </summary>
    string UploadString(string address, string data);
    string UploadString(Uri address, string data);
    string UploadString(string address, string method, string data);
    string UploadString(Uri address, string method, string data);
  }
}
