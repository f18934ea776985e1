/*
 * One client session of the playback server stand-in (see PlaybackServer.cs): this machine's core services, the
 * real file cache, the open capture with its data versions, and plain playback answers computed from the request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using GT;
using rpc_stub;

namespace PlaybackServer
{
    class Session
    {
        const int CHUNK = 65536;
        const int ENTRY_SIZE_IN_BYTES = 24;

        public CSocket Callback;
        readonly string m_folder;
        FileStream m_cachedFile;
        FileStream m_capture;
        byte[] m_header;
        readonly List<global::Playback.Entry> m_entries = new List<global::Playback.Entry>();
        readonly Dictionary<uint, ulong> m_offsets = new Dictionary<uint, ulong>();
        /// <summary>
        /// Entry data by version, then by entry id; version 0 is the capture's own data, read on demand.
        /// </summary>
        readonly SortedDictionary<uint, Dictionary<uint, byte[]>> m_versions = new SortedDictionary<uint, Dictionary<uint, byte[]>>();
        uint[] m_defaultColors = new uint[0];

        static readonly string[] s_metricNames = { "entry_size", "erg_id", "version" };

        public Session(string in_folder)
        {
            m_folder = in_folder;
        }

        public void SendCallback(RpcCallback in_kind, uint in_key, Action<BinaryWriter> in_args)
        {
            if (Callback != null)
                Callback.Send(Server.Body(w => { w.Write((int)in_kind); w.Write(in_key); in_args(w); }));
        }

        public void Close()
        {
            CloseCachedFile();
            CloseCapture();
        }

        public void Handle(RpcOp in_op, BinaryReader r, BinaryWriter w, List<Action> callbacks)
        {
            switch (in_op)
            {
                case RpcOp.GT_Version:
                    Version v = Assembly.GetExecutingAssembly().GetName().Version;
                    w.Write((uint)v.Major); w.Write((uint)v.Minor); w.Write((uint)v.Build);
                    break;
                case RpcOp.GT_GetSystemInfo:
                    OperatingSystem os = Environment.OSVersion;
                    w.Write((int)(Environment.Is64BitOperatingSystem ? GT_PROCESSOR_ARCH.PROCESSOR_ARCH_x86_64 : GT_PROCESSOR_ARCH.PROCESSOR_ARCH_x86));
                    w.Write((uint)Environment.ProcessorCount);
                    w.Write(PhysicalMemory() >> 20);
                    w.Write((uint)os.Version.Major); w.Write((uint)os.Version.Minor);
                    w.Write((uint)Math.Max(0, os.Version.Build)); w.Write((uint)Math.Max(0, os.Version.Revision));
                    w.WriteStr(os.VersionString);
                    w.WriteStr(Environment.MachineName);
                    break;
                case RpcOp.GT_GetDeviceInfo:
                    w.Write(DrmValue("vendor")); w.Write(DrmValue("device")); w.Write(DrmValue("revision"));
                    w.Write(0UL); w.Write(0UL); w.Write(0UL); w.Write(0UL);
                    w.Write((int)GT_HW_FAMILY.HW_FAMILY_UNKNOWN);
                    string driver = DrmDriver();
                    w.WriteStr(driver); w.WriteStr(driver); w.WriteStr("");
                    break;
                case RpcOp.GT_IsSupportedDevice:
                case RpcOp.GT_IsWorkstationAvaliable:
                case RpcOp.CancelShaderProfileRequest:
                    break;
                case RpcOp.GetTargetSystemInfo:
                    w.WriteStr(String.Format("{0}, {1} processors, {2} MB", Environment.OSVersion.VersionString, Environment.ProcessorCount, PhysicalMemory() >> 20));
                    break;
                case RpcOp.GetCachedFiles:
                    FileInfo[] files = new DirectoryInfo(m_folder).GetFiles();
                    w.Write(files.Length);
                    foreach (FileInfo file in files)
                    {
                        w.WriteStr(file.Name);
                        w.Write((ulong)file.Length);
                    }
                    break;
                case RpcOp.CreateCachedFile:
                    CloseCachedFile();
                    m_cachedFile = new FileStream(CachePath(r.ReadString()), FileMode.Create, FileAccess.ReadWrite);
                    break;
                case RpcOp.OpenCachedFile:
                    CloseCachedFile();
                    m_cachedFile = new FileStream(ExistingPath(r.ReadString()), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    break;
                case RpcOp.CloseCachedFile:
                    CloseCachedFile();
                    break;
                case RpcOp.DeleteCachedFile:
                    string path = ExistingPath(r.ReadString());
                    if (m_capture != null && m_capture.Name == path)
                        CloseCapture();
                    File.Delete(path);
                    break;
                case RpcOp.GetCachedFileChunk:
                    OpenCachedFile().Seek((long)r.ReadUInt64(), SeekOrigin.Begin);
                    w.WriteBytes(ReadUpTo(m_cachedFile, r.ReadInt32()));
                    break;
                case RpcOp.PutCachedFileChunk:
                    OpenCachedFile().Seek((long)r.ReadUInt64(), SeekOrigin.Begin);
                    byte[] chunk = r.ReadByteArray();
                    m_cachedFile.Write(chunk, 0, chunk.Length);
                    break;
                case RpcOp.Open:
                    OpenCapture(r.ReadString());
                    break;
                case RpcOp.Close:
                    CloseCapture();
                    break;
                case RpcOp.GetFileInfo:
                    OpenCapture();
                    w.WriteBytes(m_header);
                    break;
                case RpcOp.GetEntries:
                    OpenCapture();
                    w.Write(m_entries.Count);
                    foreach (global::Playback.Entry entry in m_entries)
                    {
                        w.Write(entry.Id); w.Write((int)entry.Type); w.Write(entry.Subtype); w.Write(entry.Size); w.Write(entry.Present);
                    }
                    break;
                case RpcOp.GetEntryData:
                case RpcOp.GetDisplayErgMapInstance:
                    byte[] data = EntryData(r.ReadUInt32(), uint.MaxValue);
                    int offset = Math.Min(data.Length, (int)r.ReadUInt32());
                    w.WriteBytes(data.Skip(offset).Take(r.ReadInt32()).ToArray());
                    break;
                case RpcOp.SetEntryDataBatch:
                    SetEntryDataBatch(r);
                    break;
                case RpcOp.CreateEntryDataVersion:
                    uint baseVersion = r.ReadUInt32();
                    OpenCapture();
                    Dictionary<uint, byte[]> copy;
                    m_versions.TryGetValue(baseVersion, out copy);
                    m_versions[r.ReadUInt32()] = copy == null ? new Dictionary<uint, byte[]>() : new Dictionary<uint, byte[]>(copy);
                    break;
                case RpcOp.DeleteEntryDataVersion:
                    uint version = r.ReadUInt32();
                    if (version != 0)
                        m_versions.Remove(version);
                    break;
                case RpcOp.CreateTemporaryObject:
                    OpenCapture();
                    global::Playback.Entry temp = new global::Playback.Entry();
                    temp.Type = (ENTRY_TYPE)r.ReadInt32();
                    temp.Subtype = r.ReadUInt16();
                    temp.Id = r.ReadUInt32();
                    temp.Size = r.ReadUInt32();
                    temp.Present = true;
                    m_entries.RemoveAll(e => e.Id == temp.Id);
                    m_entries.Add(temp);
                    m_versions[0][temp.Id] = new byte[temp.Size];
                    break;
                case RpcOp.DeleteTemporaryObjects:
                    foreach (uint id in r.ReadUInts())
                    {
                        m_entries.RemoveAll(e => e.Id == id);
                        foreach (Dictionary<uint, byte[]> entries in m_versions.Values)
                            entries.Remove(id);
                    }
                    break;
                case RpcOp.GetAvailableMetrics:
                    w.Write(s_metricNames.Length);
                    for (int i = 0; i < s_metricNames.Length; i++)
                    {
                        w.Write((uint)i + 1); w.Write((int)GT_METRIC_TYPE.METRIC_TYPE_COUNTER); w.Write(true);
                        w.WriteStr("playbackserver." + s_metricNames[i]); w.WriteStr(s_metricNames[i]);
                        w.WriteStr("The erg's " + s_metricNames[i].Replace('_', ' ') + " (the stand-in renders nothing)");
                        w.WriteStr(i == 0 ? "bytes" : ""); w.WriteStr("Stand-in"); w.WriteStr("Capture");
                    }
                    break;
                case RpcOp.Playback:
                case RpcOp.PlaybackBlock:
                    Playback(in_op, r, callbacks);
                    break;
                case RpcOp.PlaybackCaptureRenderTarget:
                    RenderTargets(r, callbacks);
                    break;
                case RpcOp.PlaybackPixelHistory:
                    PixelHistory(r, callbacks);
                    break;
                case RpcOp.PlaybackShaderProfile:
                    ShaderProfile(r, callbacks);
                    break;
                case RpcOp.CheckShaderProfileSupport:
                    w.Write(true);
                    break;
                case RpcOp.CheckIsaSupport:
                    w.Write(false);
                    break;
                case RpcOp.SetDefaultColors:
                    m_defaultColors = r.ReadUInts();
                    break;
                case RpcOp.GetDeviceSpecificInfo:
                    r.ReadUInt32();
                    w.WriteBytes(new byte[r.ReadInt32()]);
                    break;
                default:
                    throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_SERVER, MANAGED_RETURN.INVALID_PARAMETER, "Unknown call " + in_op);
            }
        }

        string CachePath(string in_name)
        {
            return Path.Combine(m_folder, Path.GetFileName(in_name.Replace('\\', '/')));
        }

        string ExistingPath(string in_name)
        {
            string path = CachePath(in_name);
            if (!File.Exists(path))
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_FILE, MANAGED_RETURN.GTERR_FILE_OPEN_ERROR, "No such file in the cache", in_name);
            return path;
        }

        FileStream OpenCachedFile()
        {
            if (m_cachedFile == null)
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_FILE, MANAGED_RETURN.FILE_NOT_OPEN, "No cached file is open");
            return m_cachedFile;
        }

        void CloseCachedFile()
        {
            if (m_cachedFile != null)
                m_cachedFile.Close();
            m_cachedFile = null;
        }

        static byte[] ReadUpTo(Stream in_stream, int in_count)
        {
            byte[] buffer = new byte[in_count];
            int read = 0, n;
            while (read < in_count && (n = in_stream.Read(buffer, read, in_count - read)) > 0)
                read += n;
            Array.Resize(ref buffer, read);
            return buffer;
        }

        /// <summary>
        /// Reads the capture's header (magic "IGPA") and entry index (the layout LocalFileManager_DX writes).
        /// </summary>
        void OpenCapture(string in_name)
        {
            CloseCapture();
            FileStream capture = new FileStream(ExistingPath(in_name), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            m_header = ReadUpTo(capture, Marshal.SizeOf(typeof(FILE_INFO)));
            if (m_header.Length < Marshal.SizeOf(typeof(FILE_INFO)) || BitConverter.ToUInt32(m_header, 0) != 0x41504749)
            {
                capture.Close();
                throw new ManagedException(MANAGED_ERROR_CLASS.CAPTURE, MANAGED_RETURN.FILE_OPEN_CAPTURE_INVALID, "The file is not a capture", in_name);
            }
            GCHandle pin = GCHandle.Alloc(m_header, GCHandleType.Pinned);
            FILE_INFO info = (FILE_INFO)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(FILE_INFO));
            pin.Free();
            capture.Seek((long)info.offset_to_index, SeekOrigin.Begin);
            BinaryReader index = new BinaryReader(new MemoryStream(ReadUpTo(capture, (int)info.entry_count * ENTRY_SIZE_IN_BYTES)));
            for (uint i = 0; i < info.entry_count; i++)
            {
                global::Playback.Entry entry = new global::Playback.Entry();
                entry.Id = (uint)index.ReadUInt64();
                m_offsets[entry.Id] = index.ReadUInt64();
                entry.Size = index.ReadUInt32();
                ushort packed = index.ReadUInt16();
                entry.Type = (ENTRY_TYPE)((packed >> 9) & 0x7F);
                entry.Present = (packed & 0x0100) != 0 || entry.Size == 0;
                entry.Subtype = index.ReadUInt16();
                m_entries.Add(entry);
            }
            m_versions[0] = new Dictionary<uint, byte[]>();
            m_capture = capture;
        }

        void OpenCapture()
        {
            if (m_capture == null)
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_PLAYBACK, MANAGED_RETURN.FILE_NOT_OPEN, "No capture is open");
        }

        void CloseCapture()
        {
            if (m_capture != null)
                m_capture.Close();
            m_capture = null;
            m_entries.Clear();
            m_offsets.Clear();
            m_versions.Clear();
        }

        /// <summary>
        /// The entry's data in the newest version up to in_version that holds it, else as captured.
        /// </summary>
        byte[] EntryData(uint in_id, uint in_version)
        {
            OpenCapture();
            byte[] data = null;
            foreach (KeyValuePair<uint, Dictionary<uint, byte[]>> version in m_versions)
            {
                if (version.Key <= in_version && version.Value.ContainsKey(in_id))
                    data = version.Value[in_id];
            }
            if (data != null)
                return data;
            int index = m_entries.FindIndex(e => e.Id == in_id);
            if (index < 0)
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_PLAYBACK, MANAGED_RETURN.DB_ENTRY_NOT_FOUND, "No such entry", in_id.ToString());
            m_capture.Seek((long)m_offsets[in_id], SeekOrigin.Begin);
            data = ReadUpTo(m_capture, (int)m_entries[index].Size);
            m_versions[0][in_id] = data;
            return data;
        }

        void SetEntryDataBatch(BinaryReader r)
        {
            global::Playback.EntryInfo[] infos = new global::Playback.EntryInfo[r.ReadInt32()];
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i].id = r.ReadUInt32(); infos[i].version = r.ReadUInt32(); infos[i].offset = r.ReadUInt32(); infos[i].size = r.ReadUInt32();
            }
            byte[] batch = r.ReadByteArray();
            int position = 0;
            foreach (global::Playback.EntryInfo info in infos)
            {
                byte[] data = (byte[])EntryData(info.id, info.version).Clone();
                if (data.Length < info.offset + info.size)
                    Array.Resize(ref data, (int)(info.offset + info.size));
                Array.Copy(batch, position, data, info.offset, info.size);
                position += (int)info.size;
                if (!m_versions.ContainsKey(info.version))
                    m_versions[info.version] = new Dictionary<uint, byte[]>();
                m_versions[info.version][info.id] = data;
            }
        }

        uint EntrySize(uint in_id, uint in_version)
        {
            return m_entries.Exists(e => e.Id == in_id) ? (uint)EntryData(in_id, in_version).Length : 0;
        }

        /// <summary>
        /// One metric callback per erg (per block for PlaybackBlock, named by its first erg); the values are the
        /// stand-in's metrics: the erg's entry size, its id and the version played.
        /// </summary>
        void Playback(RpcOp in_op, BinaryReader r, List<Action> callbacks)
        {
            OpenCapture();
            uint key = r.ReadUInt32();
            uint[] ergs = r.ReadUInts();
            if (in_op == RpcOp.PlaybackBlock)
            {
                r.ReadUInts();
                r.ReadUInts();
            }
            r.ReadUInts();
            uint version = r.ReadUInt32();
            uint[] metrics = r.ReadUInts();
            foreach (uint erg in ergs)
            {
                double[] values = metrics.Select(m => m == 1 ? EntrySize(erg, version) : m == 2 ? erg : m == 3 ? (double)version : 0.0).ToArray();
                callbacks.Add(() => SendCallback(RpcCallback.Metric, key, w => { w.Write(erg); w.Write(values); }));
            }
        }

        uint Color(int in_index, uint in_erg)
        {
            return m_defaultColors.Length > 0 ? m_defaultColors[in_index % m_defaultColors.Length] : 0xFF000000 | (in_erg * 2654435761u >> 8);
        }

        /// <summary>
        /// Each requested render target comes back as a sizeX by sizeY BGRA picture filled with one colour per erg,
        /// in chunks of 64 KiB.
        /// </summary>
        void RenderTargets(BinaryReader r, List<Action> callbacks)
        {
            OpenCapture();
            uint key = r.ReadUInt32();
            r.ReadUInt32();
            uint[] targets = r.ReadUInts();
            uint[] ergs = r.ReadUInts();
            uint size = r.ReadUInt32() * r.ReadUInt32() * 4;
            for (int i = 0; i < targets.Length; i++)
            {
                uint erg = ergs[Math.Min(i, ergs.Length - 1)], target = targets[i];
                byte[] colour = BitConverter.GetBytes(Color(i, erg));
                byte[] picture = new byte[size];
                for (int p = 0; p < size; p++)
                    picture[p] = colour[p & 3];
                for (uint offset = 0; offset < size || offset == 0; offset += CHUNK)
                {
                    byte[] chunk = picture.Skip((int)offset).Take(CHUNK).ToArray();
                    uint at = offset;
                    callbacks.Add(() => SendCallback(RpcCallback.EntryData, key, w => { w.Write(erg); w.Write(target); w.Write(size); w.Write(at); w.WriteBytes(chunk); }));
                    if (size == 0)
                        break;
                }
            }
        }

        /// <summary>
        /// Every erg touched the pixel once with its colour and nothing was rejected.
        /// </summary>
        void PixelHistory(BinaryReader r, List<Action> callbacks)
        {
            OpenCapture();
            uint key = r.ReadUInt32();
            r.ReadUInt32();
            uint[] ergs = r.ReadUInts();
            byte[] colours = ergs.SelectMany((erg, i) => BitConverter.GetBytes(Color(i, erg))).ToArray();
            uint[] counts = ergs.Select(e => 1u).ToArray();
            callbacks.Add(() => SendCallback(RpcCallback.PixelHistory, key, w => { w.Write(ergs); w.WriteBytes(colours); w.Write(counts); w.WriteBytes(new byte[ergs.Length]); }));
        }

        /// <summary>
        /// Progress at 100%, then a profile with one IL timing line per erg (line, samples = the erg's entry size,
        /// command buffer 0) and no code blocks.
        /// </summary>
        void ShaderProfile(BinaryReader r, List<Action> callbacks)
        {
            OpenCapture();
            uint key = r.ReadUInt32();
            uint version = r.ReadUInt32();
            r.ReadUInt32();
            r.ReadUInt32();
            uint[] ergs = r.ReadUInts();
            MemoryStream profile = Server.Body(w =>
            {
                w.Write(ergs.Length);
                for (int i = 0; i < ergs.Length; i++)
                {
                    w.Write(i); w.Write((int)EntrySize(ergs[i], version)); w.Write(0);
                }
                w.Write(0); w.Write(0); w.Write(0);
            });
            callbacks.Add(() => SendCallback(RpcCallback.Progress, key, w => w.Write(1f)));
            callbacks.Add(() => SendCallback(RpcCallback.ShaderProfile, key, w => w.WriteBytes(profile.ToArray())));
        }

        static ulong PhysicalMemory()
        {
            foreach (string line in File.Exists("/proc/meminfo") ? File.ReadAllLines("/proc/meminfo") : new string[0])
            {
                if (line.StartsWith("MemTotal:"))
                    return ulong.Parse(line.Substring(9).Trim().Split(' ')[0]) * 1024;
            }
            return 0;
        }

        static uint DrmValue(string in_name)
        {
            string path = "/sys/class/drm/card0/device/" + in_name;
            return File.Exists(path) ? Convert.ToUInt32(File.ReadAllText(path).Trim(), 16) : 0;
        }

        static string DrmDriver()
        {
            string path = "/sys/class/drm/card0/device/uevent";
            string line = File.Exists(path) ? File.ReadAllLines(path).FirstOrDefault(l => l.StartsWith("DRIVER=")) : null;
            return line == null ? "none" : line.Substring(7);
        }
    }
}
