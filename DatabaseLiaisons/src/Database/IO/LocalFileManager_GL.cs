using System;
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using FrameFileManaged;
using FrameElementsManaged;

namespace Database.IO
{
    /// <summary>
    /// GL local capture database.
    /// </summary>
    public class LocalFileManager_GL : LocalFileManagerBase
    {
        private Dictionary<string, ulong> m_remoteFileSizeLUT;
        private FrameFile m_ff;
        private StateBlockMgrGL m_sbm;
        private List<ID> m_stateBlockIds;

        /// <summary>
        /// The base constructor's entry map is dropped because entries come from the frame file,
        /// not from a map.
        /// </summary>
        public LocalFileManager_GL() : base()
        {
            // replace what the base constructor did
            m_entryMap = null;
            m_fileHeader.api_version = "OPENGL";
        }

        /// <summary>
        /// This path opens against a remote source header, which GL captures never have.
        /// </summary>
        public override void HandleOpenAgainstRequest(string in_filename, GT.FILE_INFO sourceFileHeader, bool shareWithPlayback)
        {
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                            GT.MANAGED_RETURN.UNEXPECTED,
                                            "GL files are always local - should not use this load path.");
        }

        /// <summary>
        /// The dictionary is kept by reference, not copied.
        /// </summary>
        public void AdviseRemoteFileSizes(Dictionary<string, ulong> remoteFileSizeLUT)
        {
            m_remoteFileSizeLUT = remoteFileSizeLUT;
        }

        /// <summary>
        /// Validation runs from cheapest to most specific: existence, then the GL header, then the
        /// version, so each failure gets its own message before the native reader is touched.
        /// </summary>
        public override void HandleOpenRequest(string in_filename, bool overwriteExistingFile, bool shareWithPlayback)
        {
            // If they specified that we should overwrite the file on open, that's bad - this is a capture-only patch.
            if (overwriteExistingFile)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.FUNCTION_NOT_SUPPORTED, "GL does not permit FA to overwrite the existing file on open.");
            }

            // We never create a GL file; we always read it from a capture folder.
            m_NewFile = false;


            // Go ahead and open up the file
            if (!System.IO.File.Exists(in_filename))
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_ACCESS_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.FILE_NOT_FOUND,
                                                "No frame file specified.  Please restart the program and specify a file on the command line.");
            }
            else
            {
                // In order to make the database side fail as cleanly as possible,
                // check for common problems here (bad file spec, older version, etc)
                // so that the message can be refined a bit.
                if (!FrameDB.CaptureFileHeaderIsGL(in_filename))
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_ACCESS_MANAGED_ERROR_CLASS,
                                                    GT.MANAGED_RETURN.FILE_NOT_FOUND,
                                                    "Selected local file does not have a valid header and cannot be used as the source capture file.",
                                                    in_filename);
                }
                else if (!FrameDB.GLCaptureFileVersionIsSupported(in_filename))
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_ACCESS_MANAGED_ERROR_CLASS,
                                                    GT.MANAGED_RETURN.FILE_NOT_FOUND, "This file was generated from a version of the product that is incompatible with this version of Intel® GPA Frame Analyzer.");
                }

                try
                {
                    // Reopening disposes the previous frame file first so its handle on the old
                    // file is released.
                    if (m_ff != null)
                    {
                        m_ff.Dispose();
                    }
                    m_ff = new FrameFile(in_filename);
                    // The state block manager parses the same file through the frame file just
                    // created, so this order is required.
                    m_sbm = new StateBlockMgrGL(in_filename, m_ff);
                }
                catch  // there's a problem, perhaps another process has it open
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_ACCESS_MANAGED_ERROR_CLASS,
                                                    GT.MANAGED_RETURN.FILE_PERMISSION_DENIED,
                                                    "File Open Failed.\nPlease make sure it is not in use by another process.\nAlso note that files in the playback cache can not be opened locally.",
                                                    in_filename);
                }
            }
        }

        /// <summary>
        /// Must run after HandleOpenRequest, since it reads both m_ff and m_sbm; the state block
        /// list it builds is what GetEntryIds returns for STATE_BLOCK.
        /// </summary>
        public override bool HandleGetSkeletonRequest()
        {
            // Prepare the ids, since they're needed for other calls
            List<ID> ergIds = m_ff.GetErgIds();
            // One state block ID is minted for each erg, so index i in this list pairs with erg i.
            m_stateBlockIds = new List<ID>(ergIds.Count);
            for (int i = 0; i < ergIds.Count; ++i)
            {
                m_stateBlockIds.Add(m_ff.GenerateId());
            }
            if (m_stateBlockIds.Count > 0)
            {
                // State block IDs come from the frame file's generator in increasing order, so the
                // last one is the highest; Math.Max keeps the mark from moving down if it is
                // already higher.
                m_lastPermanentId = (ID)Math.Max((uint)m_lastPermanentId, (uint)m_stateBlockIds[m_stateBlockIds.Count-1]);
            }
            else
            {
                // With no ergs, no state block IDs were made, so the last ID used while parsing
                // marks the end of the permanent range.
                m_lastPermanentId = m_sbm.GetLastIdUsedDuringParse();
            }
            return true;
        }

        public override void HandleCloseRequest()
        {
            // The state block manager and ID lists are left in place, so calls after close that
            // reach m_ff fail with a null reference instead of a managed exception.
            if (m_ff != null)
            {
                m_ff.Dispose();
            }
            m_ff = null;
        }

        /// <summary>
        /// Data is not copied here, so GetSynchronousData returns a buffer of GetEntryDataSize
        /// bytes, which is zero.
        /// </summary>
        public override bool HandleSynchronousGetRequest(ElementInfo elementInfo)
        {
            // If we're here, we don't want to actually do anything.  Just return right away.
            return true;
        }

        public override bool HandleGetRequest(ElementRequest request)
        {
            // If we're here, we don't want to actually do anything.  Just return right away.
            return true;
        }

        public override bool HandlePutRequest(ElementRequest request)
        {
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                            GT.MANAGED_RETURN.UNEXPECTED,
                                            "GL should not attempt local put operations.");
        }

        /// <summary>
        /// Simple getter for determining what IDs are present in the file.
        /// </summary>
        public override List<ID> GetEntryIds()
        {
            // IDs are concatenated by type in a fixed order: API calls, state blocks, resources,
            // then data resources.
            List<ID> retval = new List<ID>();
            retval.AddRange(GetEntryIds(GT.ENTRY_TYPE.API_CALL));
            retval.AddRange(GetEntryIds(GT.ENTRY_TYPE.STATE_BLOCK));
            retval.AddRange(GetEntryIds(GT.ENTRY_TYPE.RESOURCE));
            retval.AddRange(GetEntryIds(GT.ENTRY_TYPE.DATA_RESOURCE));
            return retval;
        }

        /// <summary>
        /// Simple getter for determining what IDs are present in the file.
        /// </summary>
        public override List<ID> GetEntryIds(GT.ENTRY_TYPE type)
        {
            // Every query requires the file to be opened; m_Status is kept by the base class.
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.NOT_INIT, "File not open");
            }

            switch (type)
            {
                case GT.ENTRY_TYPE.API_CALL:
                    return m_ff.GetAPICallIds();

                case GT.ENTRY_TYPE.STATE_BLOCK:
                    // Returns the stored list itself, so callers that modify it change what later
                    // calls see.
                    return m_stateBlockIds;

                case GT.ENTRY_TYPE.RESOURCE:
                    return m_sbm.GetResourceIds();

                case GT.ENTRY_TYPE.DATA_RESOURCE:
                    return m_ff.GetDataResourceIds();

                default:
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                    GT.MANAGED_RETURN.FUNCTION_NOT_SUPPORTED,
                                                    "Invalid entry type passed for id request");
            }
        }

        /// <summary>
        /// Simple interface for finding all erg ids into the scene manager.
        /// </summary>
        public List<ID> GetErgIds()
        {
            return m_ff.GetErgIds();
        }

        /// <summary>
        /// Simple interface for determining whether a given Id is an erg (and therefore from the GL provider, not the core).
        /// </summary>
        public bool IsErgId(ID id)
        {
            // Reads the full erg list on each call, so the lookup is linear in the number of ergs.
            List<ID> ids = m_ff.GetErgIds();
            return ids.Contains(id);
        }

        /// <summary>
        /// Accessor for the state block manager's cached information on which render target should be paired to a given ID
        /// for analysis.
        /// </summary>
        /// <param name="ergId">id for which we'd like a render target</param>
        /// <returns>id of the render target to display</returns>
        public ID GetRendertargetId(ID ergId)
        {
            StateBlockGL sb = m_sbm.GetStateblockForErg(ergId);
            if (sb == null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.FUNCTION_NOT_SUPPORTED,
                                                "Attempted to query the render target for an erg that doesn't have a state block.");
            }
            return sb.GetFramebufferId();
        }

        /// <summary>
        /// Perform an asynchronous request for size information on the file manager.
        /// </summary>
        public override uint GetEntryDataSize(ID id)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.NOT_INIT, "File not open");
            }
            // Every entry reports size zero, so synchronous and asynchronous gets allocate and
            // transfer nothing.
            return 0; // not used by managed code, yet at least - just our GL DLL - hence, we can do this and it works.
        }

        public override ushort GetEntrySubtype(ID id)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.NOT_INIT, "File not open");
            }
            return 0;  // GL implementations do not support subtype functionality.
        }

        /// <summary>
        /// Perform a synchronous request for data from the file.
        /// </summary>
        public override byte[] GetSynchronousData(ID id)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.NOT_INIT, "File not open");
            }

            // The not-present list may be filled from other threads, so it is read under its own
            // lock.
            lock (m_entryNotPresentList)
            {
                if (m_entryNotPresentList.Contains(id))
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.UNEXPECTED, "Can't request data because it isn't present for ID");
                }
            }

            uint dataSize = GetEntryDataSize(id);
            byte[] data = new byte[dataSize];

            ElementInfo elementInfo = new ElementInfo(id, dataSize, ref data);

            if (!HandleSynchronousGetRequest(elementInfo))
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.BAD_CONVERSION, "Could not get all the data");

            }
            return data;
        }

        /// <summary>
        /// Perform an asynchronous request for data from the file.
        /// </summary>
        public override void GetData(ID id, RequestManager.DataReceivedCallback callback)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.NOT_INIT, "File not open");
            }

            lock (m_entryNotPresentList)
            {
                if (m_entryNotPresentList.Contains(id))
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.UNEXPECTED, "Can't request data because it isn't present for ID");
                }
            }
            
            // The get manager calls HandleGetRequest, which returns immediately; completion still
            // reaches the callback through the queue.
            m_GetRequests.ProcessRequest(id, GetEntryDataSize(id), callback);
        }

        public override ID GenerateNewId()
        {
            return m_ff.GenerateId();
        }

        public override string GetSystemInfoString()
        {
            return m_ff.GetSystemInfo();
        }

        public FrameFile GetFrameFile()
        {
            return m_ff;
        }

        public StateBlockMgrGL GetStateBlockManager()
        {
            return m_sbm;
        }
    }
}
