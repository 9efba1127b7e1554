/*
 * Tests MyHTTP against a one-shot local HTTP server. Each test queues a reply with serve, then
 * checks the text, error code, unpacked file or progress reports that come back. Replies start
 * with a three-byte marker: SN\0 is expected to be accepted and anything else to fail. Stopping
 * the listener stands for an unreachable server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FirmwareTool;
using Ionic.Zip;
using Xunit;

namespace snw1.Tests
{
    // 固定URLへのリクエストを、プロキシ設定で127.0.0.1の受け口に向ける（設定は全体に効くので1クラスにまとめる）
    public class MyHTTPTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which the constructor reads back from
        /// LocalEndpoint.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own listener and
        /// proxy, and Dispose stops that listener afterwards.
        /// </summary>
        public MyHTTPTests()
        {
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        public void Dispose()
        {
            listener.Stop();
        }

        // 1回のPOSTを受け取り、body をそのまま返す
        void serve(byte[] body)
        {
            // This runs in the background because AcceptTcpClient blocks until MyHTTP connects.
            // Each call answers exactly one connection.
            Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    int length = 0;
                    // Header lines are read up to the blank line that ends them. Substring(15)
                    // skips "Content-Length:", and int.Parse accepts the space after it.
                    for (string line = reader.ReadLine(); line != ""; line = reader.ReadLine())
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            length = int.Parse(line.Substring(15));
                        }
                    }
                    reader.Read(new char[length], 0, length);
                    // HTTP/1.0 with Connection: close makes the client take exactly Content-Length
                    // bytes and then end the connection.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            });
        }

        static byte[] reply(string header, byte[] data)
        {
            // For example, reply("SN\0", four bytes) gives seven bytes: S, N, a zero byte, then
            // the data. Only the first three header characters are used.
            byte[] body = new byte[3 + data.Length];
            Encoding.ASCII.GetBytes(header, 0, 3, body, 0);
            data.CopyTo(body, 3);
            return body;
        }

        static string newFolder()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void RequestReturnsServedText()
        {
            serve(reply("SN\0", Encoding.ASCII.GetBytes("1.00")));
            Assert.Equal("1.00", new MyHTTP(newFolder()).request("file=version.txt"));
        }

        [Fact]
        public void RequestGivesNullOnWrongHeaderOrNoServer()
        {
            serve(reply("XY\0", Encoding.ASCII.GetBytes("1.00")));
            Assert.Null(new MyHTTP(newFolder()).request("file=version.txt"));

            // With the listener stopped the connection is refused, and request reports this as
            // null too.
            listener.Stop();
            Assert.Null(new MyHTTP(newFolder()).request("file=version.txt"));
        }

        [Fact]
        public void RequestZipUnpacksServedZipAndReportsProgress()
        {
            MemoryStream zip = new MemoryStream();
            using (ZipFile zipFile = new ZipFile())
            {
                zipFile.AddEntry("Green_10.hex", ":00000001FF\r\n");
                zipFile.Save(zip);
            }
            serve(reply("SN\0", zip.ToArray()));

            List<int> progress = new List<int>();
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += (sender, e) => progress.Add(e.ProgressPercentage);
            string folder = newFolder();

            Assert.Equal(0, new MyHTTP(folder).requestZip("file=firmware.zip", worker));
            Assert.Equal(":00000001FF\r\n", File.ReadAllText(Path.Combine(folder, "Green_10.hex")));
            // A single progress report of 100 is expected for this small download.
            Assert.Equal(new[] { 100 }, progress);

            // 同じフォルダへのもう一度のダウンロードも展開できる
            serve(reply("SN\0", zip.ToArray()));
            Assert.Equal(0, new MyHTTP(folder).requestZip("file=firmware.zip", worker));
        }

        [Fact]
        public void RequestZipGivesErrorCodes()
        {
            // The expected codes are -2 for a wrong marker, -3 for a body that is not a zip, and
            // -1 when no server answers. These calls pass a null worker.
            serve(reply("XY\0", new byte[] { 1, 2, 3 }));
            Assert.Equal(-2, new MyHTTP(newFolder()).requestZip("file=firmware.zip", null));

            serve(reply("SN\0", Encoding.ASCII.GetBytes("not a zip")));
            Assert.Equal(-3, new MyHTTP(newFolder()).requestZip("file=firmware.zip", null));

            listener.Stop();
            Assert.Equal(-1, new MyHTTP(newFolder()).requestZip("file=firmware.zip", null));
        }
    }
}
