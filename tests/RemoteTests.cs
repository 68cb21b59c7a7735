/*
 * Runs ViewIO against an in-process HTTP server that checks Basic authorization. It tests that
 * credentials registered with AddCredentials are sent, that a missing or wrong login and a
 * redirect surface as ApplicationException, and that uploads reach the server. FileServer answers
 * on a background loop, and its Files dictionary is shared with the test: the test seeds it before
 * reads and inspects it after writes return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace IOFormat.Tests {
  public class RemoteTests {
    /// <summary>
    /// Serves and stores files on 127.0.0.1 for one login, user:secret.
    /// </summary>
    sealed class FileServer : IDisposable {
      public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
      public readonly int Port;
      readonly HttpListener listener = new HttpListener();

      public FileServer() {
        // Binding to port 0 lets the OS pick a free port; the probe is stopped so that
        // HttpListener can claim that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        listener.Start();
        // Serve is started without being awaited and keeps answering until Dispose closes the
        // listener.
        Task.Run(Serve);
      }

      async Task Serve() {
        string login = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:secret"));
        while (true) {
          HttpListenerContext context;
          try {
            context = await listener.GetContextAsync();
          } catch (Exception) {
            return;
          }
          HttpListenerRequest request = context.Request;
          // The login is checked before the path, so every request without the exact header gets
          // 401, even /moved.raw.
          if (request.Headers["Authorization"] != login) {
            context.Response.StatusCode = 401;
          } else if (request.Url.AbsolutePath == "/moved.raw") {
            context.Response.StatusCode = 301;
          } else if (request.HttpMethod == "PUT") {
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            Files[request.Url.AbsolutePath] = body.ToArray();
          } else if (Files.TryGetValue(request.Url.AbsolutePath, out byte[] data)) {
            context.Response.OutputStream.Write(data);
          } else {
            context.Response.StatusCode = 404;
          }
          // Closing sends the response with the status set above, or the default success status if
          // none was set.
          context.Response.Close();
        }
      }

      public void Dispose() {
        listener.Close();
      }
    }

    [Fact]
    public void ReadAndWriteOverHttpWithALogin() {
      using var server = new FileServer();
      byte[] pgm = TestFiles.Pgm(2, 2, 1, 2, 3, 4);
      server.Files["/a.pgm"] = pgm;
      string root = $"http://127.0.0.1:{server.Port}/";
      // With no credentials registered yet, the server answers 401, and the message carries that
      // status.
      Assert.Contains("401", Assert.Throws<ApplicationException>(() => ViewIO.ReadImageFromUri(root + "a.pgm")).Message);

      // Credentials keyed by host alone are used for this URL even though it carries a port.
      ViewIO.AddCredentials("127.0.0.1", "user", "secret");
      using IOLink.ImageView image = ViewIO.ReadImageFromUri(root + "a.pgm");
      Assert.Equal(pgm, TestFiles.Written(image, TestFiles.NewFolder(), "a.pgm"));
      // Writing to an http URI uploads the data, and the .raw name makes the upload just the four
      // pixel bytes.
      ViewIO.WriteViewToUri(image, root + "b.raw");
      Assert.Equal(new byte[] { 1, 2, 3, 4 }, server.Files["/b.raw"]);
      Assert.Contains("301", Assert.Throws<ApplicationException>(() => ViewIO.WriteViewToUri(image, root + "moved.raw")).Message);

      // Reading now fails although the host-only entry is still right, so the entry keyed by host
      // and port is used in its place.
      ViewIO.AddCredentials($"127.0.0.1:{server.Port}", "user", "wrong");
      Assert.Throws<ApplicationException>(() => ViewIO.OpenViewFromUri(root + "a.pgm"));
      // Registering the same key again replaces the wrong password, and opening through a Uri
      // object then works.
      ViewIO.AddCredentials($"127.0.0.1:{server.Port}", "user", "secret");
      using (var uri = new IOLink.Uri(root + "a.pgm"))
        ViewIO.OpenView(uri).Dispose();
    }
  }
}
