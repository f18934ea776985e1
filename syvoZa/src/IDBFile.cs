namespace syvoZa
{
    /// <summary>
    /// Block based storage file holding the tables of a database
    /// </summary>
    public interface IDBFile
    {
        /// <summary>
        /// On DBFile a new table is created under name when it is not found, and headerData is then
        /// stored for it.
        /// </summary>
        void GetTableRootBlock(string name, ref byte[] headerData, out int rootBlockNum);
        bool TableExists(string name);
        void SetHeaderData(string name, byte[] headerData, int rootBlockNum);
        /// <summary>
        /// Reuses a freed block when one exists, otherwise grows the file by one block.
        /// </summary>
        void GetNewBlock(out int blockNum);
        void ReadBlock(int blockNumber, byte[] dstBuf);
        void DeleteBlock(int blockNumber);
        void WriteBlock(int blockNumber, byte[] blockData);
        void Close();
        void Close(bool bDelete);
    }
}
