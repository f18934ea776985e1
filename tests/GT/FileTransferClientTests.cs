/*
 * Runs FileTransferClient_1_0 against a PlaybackServer.FileServer started on port 0, so the
 * operating system picks a free port that the client reads from Port, with a fresh GUID-named
 * folder as the server's root for each test. The tests cover writing, listing, reading, seeking
 * and deleting a remote file, moving a larger file both ways with Import and Export, a failing
 * remote open, and Close or Connect while a background listing still issues requests. Dispose
 * closes the client before stopping the server, then deletes the folder with everything the server
 * or the test put in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FileTransferProtocol;
using Xunit;

namespace Tests.GT
{
    public class FileTransferClientTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own root, so files from one test never show in another's
        /// listing.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "file-server-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.FileServer m_server;
        readonly FileTransferClient_1_0 m_client = new FileTransferClient_1_0();

        public FileTransferClientTests()
        {
            m_server = new PlaybackServer.FileServer(0, m_folder);
            m_server.Start();
            m_client.Connect("127.0.0.1", m_server.Port);
        }

        public void Dispose()
        {
            m_client.Close();
            m_server.Stop();
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void FileIsWrittenListedReadBackAndDeleted()
        {
            // Remote paths use backslashes; the server places them under m_folder, as
            // ImportAndExportCarryAFileInPipelinedPackets confirms by reading its file there
            // through Path.Combine.
            m_client.OpenFileToWrite(@"captures\one.bin");
            m_client.WriteBytesToFile(new byte[] { 1, 2, 3, 4, 5 });
            m_client.CloseFile();
            var item = Assert.Single(m_client.GetFileList("captures"));
            Assert.Equal("one.bin", item.fileName);
            Assert.Equal(5, item.size);

            // Opening for read returns the file size, 5.
            Assert.Equal(5, m_client.OpenFileToRead(@"captures\one.bin"));
            m_client.SeekReadFile(2);
            // After a seek to offset 2, a request for 10 bytes returns just the 3 that remain.
            Assert.Equal(new byte[] { 3, 4, 5 }, m_client.ReadBytesFromFile(10));
            m_client.CloseFile();

            m_client.DeleteFile(@"captures\one.bin");
            Assert.Empty(m_client.GetFileList("captures"));
            // Deleting a file that is already gone must fail with the server's missing-file
            // message.
            Exception ex = Assert.Throws<Exception>(() => m_client.DeleteFile(@"captures\one.bin"));
            Assert.Contains("No such file", ex.Message);
        }

        // A background listing whose completion asks for the list again while Close or Connect waits for it.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CloseAndConnectWaitForAWorkerThatStillRequests(bool reconnect)
        {
            // A client of its own, closed at the end, so m_client is left untouched.
            var client = new FileTransferClient_1_0();
            client.Connect("127.0.0.1", m_server.Port);
            var called = new ManualResetEvent(false);
            // The callback signals and then sleeps before a synchronous GetFileList, so that
            // request is made while Close or Connect is already waiting for the worker.
            client.BeginGetFileList("", (sender, error, param) =>
            {
                if (error != null) return;
                called.Set();
                Thread.Sleep(300);
                client.GetFileList("");
            }, null);
            called.WaitOne();
            Task t = Task.Run(() => { if (reconnect) client.Connect("127.0.0.1", m_server.Port); else client.Close(); });
            // Ten seconds bounds the wait, so a deadlock between the waiting call and the
            // requesting worker fails the test instead of hanging it.
            Assert.True(t.Wait(10000));
            Assert.Equal(reconnect, client.Connected);
            client.Close();
        }

        [Fact]
        public void ImportAndExportCarryAFileInPipelinedPackets()
        {
            // 100000 bytes of the pattern i * 7 mod 256, so a misplaced or dropped chunk changes
            // the content.
            byte[] content = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();
            string local = Path.Combine(m_folder, "local.bin"), back = Path.Combine(m_folder, "back.bin");
            File.WriteAllBytes(local, content);

            m_client.Import(local, @"up\big.bin", null, null);
            m_client.Export(back, @"up\big.bin", null, null);

            // Both the server's copy on disk and the exported copy must match.
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(m_folder, "up", "big.bin")));
            Assert.Equal(content, File.ReadAllBytes(back));
        }

        [Fact]
        public void AnImportWhoseRemoteOpenFailsReportsThatAndReleasesTheLocalFile()
        {
            string local = Path.Combine(m_folder, "local.bin");
            File.WriteAllBytes(local, new byte[] { 1, 2, 3 });
            // A plain file named up means no folder of that name can be created for up\one.bin.
            File.WriteAllBytes(Path.Combine(m_folder, "up"), new byte[0]);

            Exception ex = Assert.Throws<Exception>(() => m_client.Import(local, @"up\one.bin", null, null));
            // The error must differ from the missing-file message.
            Assert.DoesNotContain("No such file", ex.Message);
            // Opening with FileShare.None throws while any other handle to the file is open, so
            // this succeeds only once Import has closed it.
            File.Open(local, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }
    }
}
