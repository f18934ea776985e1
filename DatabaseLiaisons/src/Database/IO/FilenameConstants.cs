using System;

namespace Database.IO
{
    #region Delegates
    public delegate bool HandleRequestCallback(ElementRequest request);
    public delegate void TransferProgressCallback(DBCommon.ID id, uint completed, bool isGetRequest);
    public delegate void CancelCallback(DBCommon.ID id, bool isGetRequest);
    public delegate void PutRequestCompleteCallback(PutRequest request);
    #endregion

    #region IFileManager
    /// <summary>
    /// Opening takes a progress view and reports through a callback rather than by return value.
    /// </summary>
    interface IFileManager
    {
        void Open(IProgress progress, string in_filename, FileManagerOpen.FileOpenedCallback callback, bool overwriteExistingFile, bool shareWithPlayback);
        /// <summary>
        /// Opens a file against another file's header so that command regions can be compared with
        /// element blocks.
        /// </summary>
        void OpenAgainst(IProgress progress, string in_filename, FileManagerOpen.FileOpenedCallback callback, GT.FILE_INFO otherFileHeader, bool shareWithPlayback); // used to compare command regions against element blocks.
        void Close(FileManagerClose.FileClosedCallback callback);

        GT.FILE_INFO GetFileHeader();

        // for not displaying non-gt added ergs.
        System.Collections.Generic.List<DBCommon.ID> GetNotPresentEntryIdList();

        // for getting size of any data associated with id.
        uint GetEntryDataSize(DBCommon.ID id);
    }
    #endregion
}
