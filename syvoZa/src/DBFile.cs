using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace syvoZa {
    /// <summary>
    /// Block based database file: block 0 holds the file header, the pool of
    /// empty blocks and the root block and header data of each table.
    /// </summary>
    public class DBFile : IDBFile {

        /// <summary>
        /// Table names take 12 bytes in the header; a name of 12 or more UTF-8 bytes is truncated
        /// and carries no nul.
        /// </summary>
        internal const int TABLE_NAME_LENGTH = 12;//including nul termination
        public const uint FILE_BLOCK_SIZE = 4096;
        /// <summary>
        /// Written as the first 4 bytes of block 0; readHeader rejects any file that does not start
        /// with it.
        /// </summary>
        internal const uint FILE_MAGIC_NUMBER = 0xdbdb7a9b;

        Stream m_stream;
        string m_fileName;

        private readonly string db_full_name;
        private uint m_FileVersion;
        /// <summary>
        /// Block numbers run from 0 to m_numTotalBlocks - 1, and block 0 is reserved for the
        /// header.
        /// </summary>
        int m_numTotalBlocks = 1;//The first block is the file header

        /// <summary>
        /// Freed blocks below the end of the file, kept for reuse.
        /// </summary>
        HashSet<int> m_emptyBlockPool = new HashSet<int>();

        List<int> m_tableRootBlock = new List<int>();
        List<string> m_tableName = new List<string>();
        List<byte[]> m_tableHeader = new List<byte[]>();

        public DBFile(string fileDirectory) {
            // Existence is checked before a null path is replaced, so a temp file is always
            // treated as new.
            bool exists = File.Exists(fileDirectory);
            //setup names
            if (fileDirectory == null) { m_fileName = Path.GetTempFileName(); }
            else { m_fileName = fileDirectory; }

            db_full_name = m_fileName;

            if (exists) {
                m_stream = new FileStream(db_full_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // When the header does not match, the in-memory state stays empty and the old
                // header is overwritten on Close.
                exists = readHeader(m_stream);
            }
            else {
                m_stream = new FileStream(db_full_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }

        }

        public DBFile(string fileDirectory,uint version){
            // m_FileVersion must be set before readHeader, which rejects a header whose version
            // differs.
            m_FileVersion = version;
            bool exists = File.Exists(fileDirectory);
            //setup names
            if (fileDirectory == null) { m_fileName = Path.GetTempFileName(); }
            else { m_fileName = fileDirectory; }

            db_full_name = m_fileName;

            if (exists){
                m_stream = new FileStream(db_full_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                exists = readHeader(m_stream);
            }
            else{ m_stream = new FileStream(db_full_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);}
        }

        public void Close() {
            Close(false);
        }
        public void Close(bool bDelete) {
            // With bDelete the header is not written; the file itself is not removed.
            if (!bDelete) {
                //write the file header
                writeHeader(m_stream);
            }

            //release file
            m_stream.Close();
        }

        public void GetNewBlock(out int blockNum) {
                lock (m_stream) {
                if (m_emptyBlockPool.Count > 0) {
                    // Taking the lowest free block keeps new data near the start of the file.
                    blockNum = m_emptyBlockPool.Min();
                    m_emptyBlockPool.Remove(blockNum);
                }
                else {
                    blockNum = m_numTotalBlocks++;
                }
            }
        }
        public void DeleteBlock(int block) {
            lock (m_stream) {
                // Freeing the last block shrinks the file count instead of pooling it, then also
                // drops pooled blocks that are now at the end; with 10 blocks and 8 pooled,
                // deleting 9 leaves 8 blocks.
                if (block == m_numTotalBlocks - 1)
                {
                    m_numTotalBlocks--;
                    
                    //Remove items from the pool that are at the end of the file
                    while(m_emptyBlockPool.Contains(m_numTotalBlocks - 1)) m_emptyBlockPool.Remove(--m_numTotalBlocks);
                }
                else {
                    // Freeing a block that is already pooled throws.
                    if (m_emptyBlockPool.Contains(block))
                        BreakError();
                    m_emptyBlockPool.Add(block);
                }
            }
        }
        public bool TableExists(string name) {
            name = storedName(name);
            lock (m_stream) { return m_tableName.Contains(name); }
        }
        public void GetTableRootBlock(string name, ref byte[] headerData, out int rootBlockNum) {
            name = storedName(name);
            lock (m_stream) {
                // Returns the stored root and header of an existing table; otherwise registers the
                // name with a new root block and the caller's headerData.
                if (m_tableName.Contains(name)) {
                    for (int i = 0; i < m_tableName.Count; i++) {
                        if (m_tableName[i] == name) {
                            rootBlockNum = m_tableRootBlock[i];

                            //pass out information the db file header keeps for the table
                            headerData = m_tableHeader[i];
                            return;
                        }
                    }
                    BreakError();
                }

                m_tableName.Add(name);
                GetNewBlock(out rootBlockNum);
                m_tableRootBlock.Add(rootBlockNum);
                m_tableHeader.Add(headerData);
            }
        }
        public void SetHeaderData(string name, byte[] headerData, int rootBlockNum) {
            name = storedName(name);
            lock (m_stream)
            {
                if (m_tableName.Contains(name))
                {
                    for (int i = 0; i < m_tableName.Count; i++)
                    {
                        if (m_tableName[i] == name)
                        {
                            m_tableRootBlock[i] = rootBlockNum;
                            m_tableHeader[i] = headerData;
                            return;
                        }
                    }
                }
                // Throws when the table has not been created through GetTableRootBlock.
                BreakError();
            }
        }

        public void ReadBlock(int blockNumber, byte[] dstBuf) {
            // Only blocks already handed out may be read or written; this check runs outside the
            // lock.
            if (blockNumber >= m_numTotalBlocks)
                BreakError();

            lock (m_stream)
            {
                // The offset is a uint product, so this holds only while blockNumber * 4096 fits
                // in 32 bits.
                m_stream.Seek(blockNumber * FILE_BLOCK_SIZE, System.IO.SeekOrigin.Begin);
                /* Stream.Read Method */
                /*https://msdn.microsoft.com/en-us/library/system.io.stream.read(v=vs.110).aspx
                When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
                Parameters:
                buffer     
                Type: array<System::Byte>[]()[][]
                An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.
                offset     
                Type: System.Int32
                The zero-based byte offset in buffer at which to begin storing the data read from the current stream.
                count     
                Type: System.Int32
                The maximum number of bytes to be read from the current stream.*/
                m_stream.Read(dstBuf, 0, (int)FILE_BLOCK_SIZE);
            }
        }

        public void WriteBlock(int blockNumber, byte[] blockData) {
            if (blockNumber >= m_numTotalBlocks)
                BreakError();
           
            lock (m_stream)
            {
                m_stream.Seek(blockNumber * FILE_BLOCK_SIZE, SeekOrigin.Begin);
                // Every write is one whole block, so blockData must hold at least 4096 bytes.
                m_stream.Write(blockData, 0, (int)FILE_BLOCK_SIZE);
            }
        }

        public static void BreakError() {
			throw new InvalidOperationException();
        }

        /// <summary>
        /// Returns the name as it reads back from the header after add2buf and buf2var.
        /// </summary>
        private static string storedName(string name) {
            var bytes = Encoding.UTF8.GetBytes(name);
            int max = Math.Min(bytes.Length, TABLE_NAME_LENGTH);
            int i = 0;
            for (; i < max && bytes[i] != 0; i++);
            return Encoding.UTF8.GetString(bytes, 0, i);
        }

        /// <summary>
        /// Reads the file header block
        /// </summary>
        bool readHeader(System.IO.Stream stream) {
            //setup magic number to test file type
            byte[] block = new byte[FILE_BLOCK_SIZE];

            // Reading block 0 relies on m_numTotalBlocks starting at 1.
            ReadBlock(0, block);
            int index = 0;

            uint magicNumber;
            buf2var(block, out magicNumber, ref index);

            if (FILE_MAGIC_NUMBER != magicNumber)
                return false;
            
            //read the version
			uint version;
            buf2var(block, out version, ref index);
            if (m_FileVersion != version)
                return false;

            //read the block count
            buf2var(block, out m_numTotalBlocks, ref index);

            //read empty block pool information
            uint emptyBlockPoolSize;
            buf2var(block, out emptyBlockPoolSize, ref index);
            int i;
            int emptyBlock;
            for (i = 0; i < emptyBlockPoolSize; i++)
            {
                buf2var(block, out emptyBlock, ref index);
                m_emptyBlockPool.Add(emptyBlock);
            }

            //read table information
            int numTables;
            buf2var(block, out numTables, ref index);
            for (int j = 0; j < numTables; j++) {
                int number;
                buf2var(block, out number, ref index);
                m_tableRootBlock.Add(number);

                byte[] data;
                buf2var(block, out data, ref index);
                m_tableHeader.Add(data);

                string tablename;
                buf2var(block, out tablename, ref index);
                m_tableName.Add(tablename);
            }

            return true;
        }

        /// <summary>
        /// The whole header must fit in one 4096-byte block; more free blocks or tables overflow
        /// the buffer and Array.Copy throws.
        /// </summary>
        void writeHeader(System.IO.Stream stream) {
            byte[] block = new byte[FILE_BLOCK_SIZE];

            int index = 0;

            add2buf(block, FILE_MAGIC_NUMBER, ref index);

            add2buf(block, this.m_FileVersion, ref index);            

            //write the total number of blocks
            add2buf(block, m_numTotalBlocks, ref index);

            //write the pool of empty blocks
            var emptyPool = m_emptyBlockPool.ToArray<int>();
            // The count is written before the entries so that readHeader knows how many to read.
            add2buf(block, emptyPool.Length, ref index);
            for (int i = 0; i < emptyPool.Length; i++)
            { 
                add2buf(block, emptyPool[i], ref index); 
            }

            //write table information
            int numTables = m_tableRootBlock.Count;
            add2buf(block, numTables, ref index);
            for (int j = 0; j < numTables; j++) {
                add2buf(block, m_tableRootBlock[j], ref index);
                add2buf(block, m_tableHeader[j], ref index);
                //constrain length to 12 bytes
                string name = m_tableName[j];// name length limited for default db file middle node child pointer limit 12
                add2buf(block, name, ref index);
            }

            WriteBlock(0, block);
        }

        public static void buf2var(byte[] buf, out byte[] val, ref int index) {
            // Reads a 4-byte length prefix followed by that many bytes; a header of 5 bytes takes
            // 9.
            int length = BitConverter.ToInt32(buf, index);
            index += 4;
            val = new byte[length];
            Array.Copy(buf, index, val, 0, length);
            index += length;
        }

        public static void buf2var(byte[] buf, out string val, ref int index){
            int i = 0;
            //null can be a terminator byte or the first byte of length TABLE_NAME_LENGTH
			for (; i < TABLE_NAME_LENGTH && buf[index + i] != 0; i++);
            val = Encoding.UTF8.GetString(buf, index, i);
            index += TABLE_NAME_LENGTH;
        }
        internal static void buf2var(byte[] buf, out ushort val, ref int index) {
            val = BitConverter.ToUInt16(buf, index);
            index += 2;
        }

		public static void buf2var(byte[] buf, out int val, ref int index) {
            val = BitConverter.ToInt32(buf, index);
            index += 4;
        }
        internal static void buf2var(byte[] buf, out UInt32 val, ref int index) {
            val = BitConverter.ToUInt32(buf, index);
            index += 4;
        }
        internal static void buf2var(byte[] buf, out UInt64 val, ref int index) {
            val = BitConverter.ToUInt64(buf, index);
            index += 8;
        }

        /// <summary>
        /// Values use the machine byte order of BitConverter, so files are read back on the same
        /// byte order.
        /// </summary>
        public static void add2buf(byte[] buf, byte[] val, ref int index) {
            Array.Copy(BitConverter.GetBytes(val.Length), 0, buf, index, 4);
            index += 4;
            Array.Copy(val, 0, buf, index, val.Length);
            index += val.Length;
        }

        /// <summary>
        /// Copies a string encoded in UTF8 to a byte array buffer
        /// TABLE_NAME_LENGTH is used as the string length
        /// The last byte remains nul terminated, unless bytes need to be truncated
        /// </summary> 
        /// <param name="buf">byte array buffer to recieve data</param>
        /// <param name="val">string data to copy</param>
        /// <param name="index">index in buf to start copying</param>
		public static void add2buf(byte[] buf, string val, ref int index) {
            var bytes = Encoding.UTF8.GetBytes(val);
			//Always save room for a nul termination byte in a LENGTH_TABLE_NAME array of bytes
			if (bytes.Length < TABLE_NAME_LENGTH) {
				Array.Copy(bytes, 0, buf, index, bytes.Length);
				//zero the remaining bytes
				int pad = TABLE_NAME_LENGTH - bytes.Length;
				bytes = new byte[pad];
				Array.Copy(bytes, 0, buf, index + TABLE_NAME_LENGTH - pad, pad);
			}
			else {
				// Names of 12 bytes or more are cut to 12 bytes, which can split a multi-byte
				// UTF-8 character.
				Array.Copy(bytes, 0, buf, index, TABLE_NAME_LENGTH);
			}
            index += TABLE_NAME_LENGTH;
        }

        internal static void add2buf(byte[] buf, ushort val, ref int index) {
            Array.Copy(BitConverter.GetBytes(val), 0, buf, index, 2);
            index += 2;
        }

		public static void add2buf(byte[] buf, int val, ref int index) {
            Array.Copy(BitConverter.GetBytes(val), 0, buf, index, 4);
            index += 4;
        }
        public static void add2buf(byte[] buf, UInt32 val, ref int index) {
            Array.Copy(BitConverter.GetBytes(val), 0, buf, index, 4);
            index += 4;
        }
        internal static void add2buf(byte[] buf, UInt64 val, ref int index) {
            Array.Copy(BitConverter.GetBytes(val), 0, buf, index, 8);
            index += 8;
        }

    }//End: class DBFile
}//End: namespace
