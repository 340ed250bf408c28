/*
 * Adapts System.Net.WebClient to IWebClient: the class inherits all network behaviour and
 * implements each interface member explicitly by forwarding to the inherited member with the same
 * signature. Because the members are explicit, they appear only through an IWebClient reference,
 * while the class itself still exposes the base class API.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace SetUp.Helpers.Web 
{
  public class WebClient : System.Net.WebClient, IWebClient
  {
    #region Implementation of IWebClient

    /// <summary>
    /// Inside the class, unqualified names such as Encoding bind to the inherited members, because
    /// explicit implementations cannot be reached by simple name, so these accessors never call
    /// themselves.
    /// </summary>
    Encoding IWebClient.Encoding
    {
      get => Encoding;
      set => Encoding = value;
    }

    string IWebClient.BaseAddress
    {
      get => BaseAddress;
      set => BaseAddress = value;
    }

    /// <summary>
    /// Setting Headers replaces the whole collection rather than merging into the existing one.
    /// </summary>
    WebHeaderCollection IWebClient.Headers
    {
      get => Headers;
      set => Headers = value;
    }

    NameValueCollection IWebClient.QueryString
    {
      get => QueryString;
      set => QueryString = value;
    }

    /// <summary>
    /// The string and Uri overloads both reach the base class, where a string address is resolved
    /// against BaseAddress when it is relative.
    /// </summary>
    byte[] IWebClient.DownloadData(string address) =>
      DownloadData(address);

    byte[] IWebClient.DownloadData(Uri address) =>
      DownloadData(address);

    void IWebClient.DownloadFile(string address, string fileName) =>
      DownloadFile(address, fileName);

    void IWebClient.DownloadFile(Uri address, string fileName) =>
      DownloadFile(address, fileName);

    string IWebClient.DownloadString(Uri address) =>
      DownloadString(address);

    string IWebClient.DownloadString(string address) =>
      DownloadString(address);

    Stream IWebClient.OpenRead(Uri address) =>
      OpenRead(address);

    Stream IWebClient.OpenRead(string address) =>
      OpenRead(address);

    /// <summary>
    /// Here and in the upload members, overloads without a method leave the choice to the base
    /// class, which uses POST for HTTP addresses.
    /// </summary>
    Stream IWebClient.OpenWrite(string address) =>
      OpenWrite(address);

    Stream IWebClient.OpenWrite(string address, string method) =>
      OpenWrite(address, method);

    Stream IWebClient.OpenWrite(Uri address, string method) =>
      OpenWrite(address, method);

    Stream IWebClient.OpenWrite(Uri address) =>
      OpenWrite(address);

    byte[] IWebClient.UploadData(Uri address, string method, byte[] data) =>
      UploadData(address, method, data);

    byte[] IWebClient.UploadData(string address, string method, byte[] data) =>
      UploadData(address, method, data);

    byte[] IWebClient.UploadData(string address, byte[] data) =>
      UploadData(address, data);

    byte[] IWebClient.UploadData(Uri address, byte[] data) =>
      UploadData(address, data);

    byte[] IWebClient.UploadFile(Uri address, string method, string fileName) =>
      UploadFile(address, method, fileName);

    byte[] IWebClient.UploadFile(string address, string method, string fileName) =>
      UploadFile(address, method, fileName);

    byte[] IWebClient.UploadFile(Uri address, string fileName) =>
      UploadFile(address, fileName);

    byte[] IWebClient.UploadFile(string address, string fileName) =>
      UploadFile(address, fileName);

    /// <summary>
    /// Text goes through the Encoding property set above, both for the data sent and for the
    /// decoded response.
    /// </summary>
    string IWebClient.UploadString(string address, string data) =>
      UploadString(address, data);

    string IWebClient.UploadString(Uri address, string data) =>
      UploadString(address, data);

    string IWebClient.UploadString(string address, string method, string data) =>
      UploadString(address, method, data);

    string IWebClient.UploadString(Uri address, string method, string data) =>
      UploadString(address, method, data);

    #endregion
  }
}
