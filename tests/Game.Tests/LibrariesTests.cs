using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The game's code through the library stand-in that no job's test reaches: the HTTP client. (Steam, the store, the
    // console's compiler, FMOD and the pad plugin are in the profile, shop, console, sound and menu tests.)
    public class LibrariesTests
    {
        public LibrariesTests()
        {
            Session.New();
        }

        [Fact]
        public void HttpServiceGetReadsTheWholeBody()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string request = null;
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StringBuilder head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        head.Append((char)stream.ReadByte());
                    }
                    request = head.ToString();
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 11\r\nConnection: close\r\n\r\nhello store");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            try
            {
                CWWWHTTPService service = new CWWWHTTPService();
                service.SetUserAgent("tests");

                Assert.Equal("hello store", service.GET("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/offers"));
                server.Wait();
                Assert.Contains("User-Agent: tests", request);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
