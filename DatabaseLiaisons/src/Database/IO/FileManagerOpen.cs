/*
 * FrameInfo carries descriptive details about a capture file, its target process, its hardware and
 * its software, all as strings. FileManagerOpen bundles a file name, an open-completion callback
 * and a playback-sharing flag. It fixes all three at construction and exposes them through
 * read-only properties.
 */
using System;
using DBCommon;
using GT;

namespace Database.IO
{
    /// <summary>
    /// Every field is a string, numeric ones included, and nothing here parses or checks them.
    /// </summary>
    public class FrameInfo
    {
        public string ApiPayloadVersion;
        public string EntryCount;
        public string FileId;
        public string FileRevision;
        public string MagicNumber;
        public string OffsetToIndex;
        public string SizeOfHeader;
        public string TargetId;
        public string ProcessName;
        public string ApiVersion;
        public string FeatureLevel;
        public string Frame;
        public string CapturedVendorId;
        public string CapturedDeviceId;
        public string CapturedRevisionId;
        public string DriverVersion;
        public string DriverDate;
        public string TargetOS;
        public string OSVersion;
        public string OSServicePackVersion;
        public string VideoManufacturer;
        public string VideoVendorId;
        public string VideoDeviceId;
        public string VideoRevisionId;
        public string VideoMemory;
        public string VideoSpeedDisplay;
        public string VideoSpeedRender;
        public string VideoSpeedSampler;
        public string ProcessorArchitecture;
        public string TargetCores;
        public string PhysicalMemory;
        public string ProductVersion;
    }

    public class FileManagerOpen
    {
        string m_FileName;
        FileManagerOpen.FileOpenedCallback m_callback;
        bool m_shareWithPlayback;

        /// <summary>
        /// Receives progress, whether the load succeeded and the sharing flag.
        /// </summary>
        public delegate void FileOpenedCallback(IProgress progress, bool loaded, bool shareWithPlayback);

        /// <summary>
        /// There are no setters, so these three values cannot change after construction.
        /// </summary>
        public FileManagerOpen(string in_FileName, FileManagerOpen.FileOpenedCallback in_callback, bool in_shareWithPlayback)
        {
            m_FileName = in_FileName;
            m_callback = in_callback;
            m_shareWithPlayback = in_shareWithPlayback;
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        public FileManagerOpen.FileOpenedCallback Callback
        {
            get { return m_callback; }
        }

        public bool ShareWithPlayback
        {
            get { return m_shareWithPlayback; }
        }
    }
}
