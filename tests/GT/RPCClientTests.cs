/*
 * Runs RPCClientSession against a PlaybackServer.Server started in this process, with its cache in
 * a fresh temporary folder. The tests cover connecting, system info, cached file transfer, entry
 * data versions, playback callbacks, error codes and shutdown notification. The constructor starts
 * a new server for each test. Dispose disconnects the session, stops the server and deletes the
 * folder. WriteCapture puts capture files straight into the server's folder, and results from
 * callbacks are awaited with events bounded at ten seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using GT;
using rpc_stub;
using Xunit;

namespace Tests.GT
{
    public class RPCClientTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives every test instance a cache folder of its own.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "rpc-cache-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.Server m_server;
        /// <summary>
        /// The session comes from a static Instance property, so its state can outlive one test;
        /// that is why Dispose disconnects it.
        /// </summary>
        readonly RPCClientSession m_session = RPCClientSession.Instance;

        public RPCClientTests()
        {
            // Port 0 is passed here, and Connect reads the real port back from m_server.Port after
            // Start.
            m_server = new PlaybackServer.Server(0, m_folder);
            m_server.Start();
        }

        public void Dispose()
        {
            // The client side disconnects before the server stops. The folder goes last, with
            // everything the test wrote into it.
            m_session.Disconnect();
            m_server.Stop();
            Directory.Delete(m_folder, true);
        }

        void Connect()
        {
            m_session.Connect("127.0.0.1:" + m_server.Port);
        }

        [Fact]
        public void ConnectedSessionDescribesTheTargetMachine()
        {
            Connect();
            GT_SYSTEM_INFO info = new GT_SYSTEM_INFO();
            m_session.CoreServicesAPI.GT_GetSystemInfo(ref info);
            GT_VERSION_INFO version = new GT_VERSION_INFO();
            m_session.CoreServicesAPI.GT_Version(ref version);

            Assert.True(m_session.IsConnected);
            // The server runs in this process on this machine, so its answers must match the local
            // processor count and machine name.
            Assert.Equal((uint)Environment.ProcessorCount, info.numProcessors);
            Assert.Equal(Environment.MachineName, info.computerName);
            Assert.True(info.osPhysicalMemory > 0);
        }

        [Fact]
        public void CachedFileIsWrittenInChunksListedReadBackAndDeleted()
        {
            Connect();
            // The cache lists the file under its name alone; the directory part of the path is
            // dropped.
            CacheManagerAPI().CreateCachedFile(@"C:\captures\frame.gpa_frame");
            // Chunks are placed by byte offset: three bytes at 0 and two at 3 make the five-byte
            // file 1,2,3,4,5.
            CacheManagerAPI().PutCachedFileChunk(0, new byte[] { 1, 2, 3 });
            CacheManagerAPI().PutCachedFileChunk(3, new byte[] { 4, 5 });
            CacheManagerAPI().CloseCachedFile();
            CacheManager.CachedFile[] files;
            CacheManagerAPI().GetCachedFiles(out files);
            Assert.Equal("frame.gpa_frame", Assert.Single(files).Name);
            Assert.Equal(5UL, files[0].Size);

            CacheManagerAPI().OpenCachedFile("frame.gpa_frame");
            byte[] chunk = new byte[3];
            // The array's length sets how much is read, so three bytes from offset 2 of 1,2,3,4,5
            // give 3,4,5.
            CacheManagerAPI().GetCachedFileChunk(2, ref chunk);
            CacheManagerAPI().CloseCachedFile();
            Assert.Equal(new byte[] { 3, 4, 5 }, chunk);

            CacheManagerAPI().DeleteCachedFile("frame.gpa_frame");
            CacheManagerAPI().GetCachedFiles(out files);
            Assert.Empty(files);
        }

        RPCClientSession.CacheManagerAPIImpl CacheManagerAPI()
        {
            return m_session.CacheManagerAPI;
        }

        [Fact]
        public void OpeningAFileMissingFromTheCacheGivesTheFileOpenError()
        {
            Connect();
            // A capture missing from the cache raises the file open error code but leaves the
            // connection up.
            ManagedException ex = Assert.Throws<ManagedException>(() => m_session.PlaybackAPI.Open("missing.gpa_frame", null));
            Assert.Equal(MANAGED_RETURN.GTERR_FILE_OPEN_ERROR, ex.GetErrCodeType());
            Assert.True(m_session.IsConnected);
        }

        [Fact]
        public void CaptureEntriesAreServedVersionedAndPlayedBackThroughTheCallbackThread()
        {
            // The capture is written straight into the server's cache folder. Its two entries, of
            // four bytes and one byte, get ids 1 and 2.
            WriteCapture(Path.Combine(m_folder, "two.gpa_frame"), new byte[] { 10, 20, 30, 40 }, new byte[] { 7 });
            Connect();
            RPCClientSession.PlaybackAPIImpl api = m_session.PlaybackAPI;
            api.Open("two.gpa_frame", null);
            global::Playback.Entry[] entries = api.GetEntries();
            Assert.Equal(new uint[] { 1, 2 }, Array.ConvertAll(entries, e => e.Id));
            Assert.Equal(ENTRY_TYPE.API_CALL, entries[1].Type);

            // After version 1 is created, 99 is written at index 2 of entry 1, so reading entry 1
            // gives 10,20,99,40. Deleting version 1 brings back the bytes stored in the file.
            api.CreateEntryDataVersion(0, 1);
            api.SetEntryData(1, 1, 2, new byte[] { 99 });
            byte[] data = new byte[4];
            api.GetEntryData(1, 0, ref data);
            Assert.Equal(new byte[] { 10, 20, 99, 40 }, data);
            api.DeleteEntryDataVersion(1);
            api.GetEntryData(1, 0, ref data);
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, data);

            var received = new Dictionary<uint, double[]>();
            var done = new ManualResetEvent(false);
            // Recorded so the test can show that the callback runs on a different thread.
            int callerThread = Thread.CurrentThread.ManagedThreadId;
            int callbackThread = 0;
            // received is filled on the callback thread, and done is set only after both ids have
            // reported. The test thread reads received only after that wait.
            api.Playback(new uint[] { 1, 2 }, new uint[0], 0, new uint[] { 1, 2 }, (erg, values) =>
            {
                callbackThread = Thread.CurrentThread.ManagedThreadId;
                received[erg] = values;
                if (received.Count == 2)
                    done.Set();
                return global::Playback.PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }, null);
            Assert.True(done.WaitOne(10000));
            // The expected values are 4,1 for entry 1 and 1,2 for entry 2.
            Assert.Equal(new double[] { 4, 1 }, received[1]);
            Assert.Equal(new double[] { 1, 2 }, received[2]);
            Assert.NotEqual(callerThread, callbackThread);
        }

        /// <summary>
        /// Writes a capture file in four steps: a zeroed block the size of the header, the entry
        /// bodies back to back, one index record per entry, and finally the real header over the
        /// first block. The header is filled last because offset_to_index is known only after the
        /// bodies are written. For entries of 4 and 1 bytes, the offsets are headerSize and
        /// headerSize+4, and the index starts at headerSize+5.
        /// </summary>
        static void WriteCapture(string in_path, params byte[][] in_entries)
        {
            FILE_INFO header = new FILE_INFO();
            int headerSize = Marshal.SizeOf(typeof(FILE_INFO));
            // Packs four characters into a uint, with the first character in the lowest byte.
            header.magic_number = (uint)('I' | 'G' << 8 | 'P' << 16 | 'A' << 24);
            header.size_of_header = (uint)headerSize;
            header.entry_count = (uint)in_entries.Length;
            byte[] bytes = new byte[headerSize];
            using (var w = new BinaryWriter(File.Create(in_path)))
            {
                w.Write(bytes);
                foreach (byte[] entry in in_entries)
                    w.Write(entry);
                header.offset_to_index = (ulong)w.BaseStream.Position;
                // The first entry body starts right after the header.
                ulong offset = (ulong)headerSize;
                for (int i = 0; i < in_entries.Length; i++)
                {
                    // Each index record is 24 bytes: an id counting from 1, the body offset, the
                    // body length, a packed type word and a zero word.
                    w.Write((ulong)(i + 1));
                    w.Write(offset);
                    w.Write((uint)in_entries[i].Length);
                    // The entry type sits in bit 9 and up of this word, so every entry reads back
                    // as API_CALL.
                    w.Write((ushort)(((int)ENTRY_TYPE.API_CALL << 9) | 0x0100));
                    w.Write((ushort)0);
                    offset += (ulong)in_entries[i].Length;
                }
                // The struct is marshalled into the pinned byte array, and those bytes overwrite
                // the placeholder at offset 0.
                GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                Marshal.StructureToPtr(header, pin.AddrOfPinnedObject(), false);
                pin.Free();
                w.Seek(0, SeekOrigin.Begin);
                w.Write(bytes);
            }
        }

        /// <summary>
        /// Binds a loopback listener to port 0, reads back the port it got and releases it, so
        /// nothing listens there when the port is returned.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ServerThatIsNotRunningGivesTheConnectionError()
        {
            // With no listener on the port, Connect throws CONNECTION_FAILED and the session stays
            // disconnected.
            ManagedException ex = Assert.Throws<ManagedException>(() => m_session.Connect("127.0.0.1:" + FreePort()));
            Assert.Equal(MANAGED_RETURN.CONNECTION_FAILED, ex.GetErrCodeType());
            Assert.False(m_session.IsConnected);
        }

        [Fact]
        public void FactoryStartsASessionThatConnectsToItsPort()
        {
            int port = FreePort();
            // The factory's session may not be listening yet, so Connect is retried every 50 ms.
            // Once the deadline passes, the exception filter stops catching and the last failure
            // ends the test.
            RPCClientFactory.Instance.Start((ushort)port);
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!m_session.IsConnected)
            {
                try
                {
                    m_session.Connect("127.0.0.1:" + port);
                }
                catch (ManagedException) when (DateTime.Now < deadline)
                {
                    Thread.Sleep(50);
                }
            }
            Assert.True(RPCClientFactory.Instance.ReturnSessionStartState(10000));
        }

        [Fact]
        public void PixelHistoryAndShaderProfileAreAnsweredOnTheCallbackThread()
        {
            WriteCapture(Path.Combine(m_folder, "one.gpa_frame"), new byte[] { 1, 2, 3 });
            Connect();
            m_session.PlaybackAPI.Open("one.gpa_frame", null);
            uint[] history = null;
            byte[] profile = null;
            // Counts two signals, one from the pixel history callback and one from the shader
            // profile callback.
            var done = new CountdownEvent(2);
            m_session.PlaybackAPI.PlaybackPixelHistory(0, new uint[] { 1 }, new uint[0], 9, 4, 5, (ergs, colors, counts, rejects) =>
            {
                history = counts;
                done.Signal();
                return global::Playback.PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }, null);
            m_session.PlaybackAPI.PlaybackShaderProfile(0, 1, 1, new uint[] { 1 }, new uint[0], data =>
            {
                profile = data;
                done.Signal();
                return global::Playback.PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }, pct => global::Playback.PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK, null, 4);
            Assert.True(done.Wait(10000));
            // The counts from the history callback are expected to be a single 1, and the profile
            // bytes hold 3 as a 32-bit integer at byte offset 8.
            Assert.Equal(new uint[] { 1 }, history);
            Assert.Equal(3, BitConverter.ToInt32(profile, 8));
        }

        [Fact]
        public void ServerShutdownReachesTheShutdownAndTimeoutHandlers()
        {
            Connect();
            var shutdown = new ManualResetEvent(false);
            var timeout = new ManualResetEvent(false);
            // Both handlers are registered before the server stops, so neither notification can be
            // missed.
            m_session.ShutdownCallback(() => shutdown.Set());
            m_session.TimeOutCallback(() => timeout.Set());
            m_server.Stop();
            Assert.True(shutdown.WaitOne(10000));
            Assert.True(timeout.WaitOne(10000));
            // After both handlers fire, the session reports itself disconnected.
            Assert.False(m_session.IsConnected);
        }
    }
}
