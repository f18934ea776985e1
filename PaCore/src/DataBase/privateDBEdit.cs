/*
 * Implements the writer side of a trace database by opening a DBMain for editing and handing out
 * nested objects that write records into DBMain's trees. Those objects cover trace information,
 * track groups, tracks, tasks, frames, events, markers, time domains and module info. Summary
 * objects (privatePaObject and its subclasses) write through to the PA object tree on every
 * setter, while detail objects buffer their record and write it on Dispose or finalization; task
 * groups go to a temporary tree backed by a temp file. Every object gets a parse ID from one
 * shared static counter, and the parse-ID maps, parameters and relations all refer to objects
 * through that ID. Parameter names written as XML are inspected first to drop, rename or retitle
 * entries, including turning perf tag and DMA type pairs into readable task names. Close must be
 * called to remove the temp tree and file and to end the edit on DBMain.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using syvoZa;
using GT;
using PaCore.PaObjectModel;

namespace PaCore.DataBase
{
    /// <summary>
    /// db access for writer.
    /// </summary>
    internal class privateDBEdit : IDBEdit
    {
        // time is unsigned long int in the expected version. to ensure compatiblity reading older versions, we will use only unsigned long

        private static bool sShowInternalDetails = false;

        /// <summary>
        /// Opening is meant for editing only.
        /// </summary>
        /// <param name="db"> The DB to edit </param>
        public privateDBEdit(DBMain db)
        {
            // Every nested object created through this editor gets this database; Close clears it,
            // so the editor can't be used afterwards.
            m_db = db;

            // Task groups are buffered in a separate tree backed by this temp file, which Close
            // deletes after closing the tree.
            m_dbTempEditFileName = System.IO.Path.GetTempFileName();
            m_dbTempEditFile = new syvoZa.DBFile(m_dbTempEditFileName, 155u);
            m_db.db_TEMP_DETAIL_OBJECT = new DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(m_dbTempEditFile,
                "tmpTskGrp", 100);

            // Seeds the static parse-ID counter past the number of IDs already mapped.
            // CreateNewUniqueParseID increments before returning, so with both maps empty the
            // counter starts at 1 and the first new ID is 2. The counter is static, so a later
            // editor reseeds it for every object.
            m_ID_CURRENT = (long)(db.db_PARSE_ID_TO_DETAIL_KEY.Count + db.db_PARSE_ID_TO_PA_KEY.Count) + 1;

            // Read on every construction, so the static flag reflects the most recent editor; it
            // decides whether the name file is read and how XML metadata is handled.
            sShowInternalDetails = 1 == Utility.ReadSettingIntW("ShowInternalDetails", 0);

            // The name map is static and built only once per process; later editors reuse it even
            // if the setting changed.
            if (sNameForPerfTagCode == null)
            {
                sNameForPerfTagCode = new Dictionary<int, string>();

                if (sShowInternalDetails) // load name mapping
                {
                    try
                    {
                        // The relative path is resolved against the current working directory; a
                        // missing file throws and is swallowed below, leaving the map empty.
                        using (TextReader tr = File.OpenText("mpa_perf_tag_names.txt"))
                        {
                            Regex re = new Regex("0x([0-9a-fA-F]*)\\s*,\\s*\"(\\w*)\"");
                            string line;
                            while ((line = tr.ReadLine()) != null)
                            {
                                // Lines starting with // are skipped, and lines that don't match
                                // the pattern are ignored.
                                if (!line.StartsWith("//"))
                                {
                                    Match match = re.Match(line);
                                    if (match.Success)
                                    {
                                        // An empty hex group makes Parse throw; the catch around
                                        // the whole loop then ends loading, keeping only the
                                        // entries read so far.
                                        int i = int.Parse(match.Groups[1].ToString(), System.Globalization.NumberStyles.HexNumber);
                                        string s = match.Groups[2].ToString();
                                        // Indexer assignment, so a code that appears twice keeps
                                        // the last name in the file.
                                        sNameForPerfTagCode[i] = s;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // whatever
                    }
                }

                // The built-in table is used only when nothing was loaded, so a file with even one
                // entry replaces it entirely.
                if (sNameForPerfTagCode.Count == 0)
                {
                    sNameForPerfTagCode[PERFTAG_KMD] = "PERFTAG_KMD";
                    sNameForPerfTagCode[PERFTAG_GHAL3D] = "PERFTAG_GHAL3D";
                    sNameForPerfTagCode[PERFTAG_DECODE] = "PERFTAG_DECODE";
                    sNameForPerfTagCode[PERFTAG_DXVA2] = "PERFTAG_DXVA2";
                    sNameForPerfTagCode[PERFTAG_FC] = "PERFTAG_FC";
                    sNameForPerfTagCode[PERFTAG_ENC] = "PERFTAG_ENC";
                    sNameForPerfTagCode[PERFTAG_DXVAHD] = "PERFTAG_DXVAHD";
                    sNameForPerfTagCode[PERFTAG_DXVA1] = "PERFTAG_DXVA1";
                    sNameForPerfTagCode[PERFTAG_VPHAL] = "PERFTAG_VPHAL";
                    sNameForPerfTagCode[PERFTAG_EU_CM] = "PERFTAG_EU_CM";
                    sNameForPerfTagCode[PERFTAG_DEC] = "PERFTAG_DEC";
                    sNameForPerfTagCode[PERFTAG_PAK] = "PERFTAG_PAK";
                }
            }
        }

        /// <summary>
        /// Tag categories occupy bits 12 to 15, e.g. 3 &lt;&lt; 12 is 0x3000 and 15 &lt;&lt; 12 is
        /// 0xF000; PERFTAG_PAK doubles as the mask for that nibble in convert_perftag_to_type.
        /// </summary>
        const int PERFTAG_KMD = (1 << 12);
        const int PERFTAG_GHAL3D = (2 << 12);
        const int PERFTAG_DECODE = (3 << 12);
        const int PERFTAG_DXVA2 = (4 << 12);
        const int PERFTAG_FC = (5 << 12);
        const int PERFTAG_ENC = (6 << 12);
        const int PERFTAG_DXVAHD = (7 << 12);
        const int PERFTAG_DXVA1 = (8 << 12);
        const int PERFTAG_VPHAL = (9 << 12);
        const int PERFTAG_EU_CM = (10 << 12);
        const int PERFTAG_DEC = (14 << 12);
        const int PERFTAG_PAK = (15 << 12);
        /// <summary>
        /// Shared map from perf tag codes, and from DMA types seen with a zero category, to display
        /// names; filled by the constructor and extended by convert_perftag_to_type.
        /// </summary>
        private static Dictionary<int, string> sNameForPerfTagCode;

        /// <summary>
        /// Path and handle of the temp file backing db_TEMP_DETAIL_OBJECT; both are released in
        /// Close.
        /// </summary>
        private string m_dbTempEditFileName;
        private syvoZa.DBFile m_dbTempEditFile;
        private DBMain m_db;
        /// <summary>
        /// Counts the trace information objects created by this editor, which is capped at one.
        /// </summary>
        private byte m_iid;
        /// <summary>
        /// Last parse ID handed out, shared by all editors and incremented atomically.
        /// </summary>
        private static long m_ID_CURRENT;

        private static string convert_perftag_to_str(int perftag)
        {
            // Keeps the low 16 bits, so a tag like 0x12345 looks up 0x2345; a code missing from
            // the map makes the indexer throw KeyNotFoundException.
            int showcode = perftag & 0x0ffff;
            return sNameForPerfTagCode[showcode];
        }

        private static string convert_perftag_to_type(int perfTag, int dmaType)
        {
            // Keeps only the category nibble, e.g. 0x3012 becomes 0x3000, which is PERFTAG_DECODE.
            perfTag &= PERFTAG_PAK;

            // With DMA type 19 the decode and encode categories are replaced by PERFTAG_DEC and
            // PERFTAG_PAK, so 0x3012 with type 19 maps to the name stored at 0xE000.
            if (perfTag == PERFTAG_DECODE && dmaType == 19)
            {
                perfTag = PERFTAG_DEC;
            }
            else if (perfTag == PERFTAG_ENC && dmaType == 19)
            {
                perfTag = PERFTAG_PAK;
            }

            string ret;
            if (0 != perfTag)
            {
                ret = sNameForPerfTagCode[perfTag];
            }
            else
            {
                // A zero category falls back to the DMA type; an unknown type is named by its hex
                // text and cached, e.g. type 26 becomes 0x1A.
                if (!sNameForPerfTagCode.ContainsKey(dmaType))
                {
                    sNameForPerfTagCode[dmaType] = String.Format("0x{0:X}", dmaType);
                }
                ret = sNameForPerfTagCode[dmaType];
            }

            return ret;
        }

        private static string convertPerftag2Fullname(int perftag, int dmatype)
        {
            // Joins the category name and the full tag name; with the built-in table, tag 0x3000
            // and DMA type 0 give PERFTAG_DECODE_PERFTAG_DECODE. Either lookup can throw for an
            // unknown code.
            string type = convert_perftag_to_type(perftag, dmatype);
            string name = convert_perftag_to_str(perftag);
            return type + "_" + name;
        }

        /// <summary>
        /// Result of CheckMetadataForSpecialProcessing; each handle is meaningful only when its
        /// matching flag is set.
        /// </summary>
        internal struct SpecialProcessingInfo
        {
            public bool paramShouldBeRemoved;
            public bool taskNameShouldBeChanged;
            public bool paramNameShouldBeChanged;
            public IStringHandle newTaskName;
            public IStringHandle newParamName;
        }

        internal static void CheckMetadataForSpecialProcessing(DBMain db, IStringHandle name, object value, out SpecialProcessingInfo info)
        {
            // new on a struct already zeroes every field; the explicit false assignments below
            // keep the defaults visible.
            info = new SpecialProcessingInfo();

            info.paramShouldBeRemoved = false;
            info.taskNameShouldBeChanged = false;
            info.paramNameShouldBeChanged = false;

            string nameString = name.ToString();

            // Only names beginning with < are parsed as XML; any other name leaves info at its
            // defaults, so the parameter is stored unchanged.
            if (nameString.StartsWith("<")) // XML
            {
                System.IO.StringReader stringReader = new StringReader(nameString);
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(stringReader);
                try
                {
                    // Only the first node is examined, and it must be a metadata or metric start
                    // element to have any effect.
                    if (xmlReader.Read())
                    {
                        if (xmlReader.IsStartElement("metadata"))
                        {
                            // With internal details shown, only the perf tag pair URI is acted on
                            // and the public attribute is not consulted, so non-public metadata is
                            // kept; without them, public="false" drops the parameter.
                            if (sShowInternalDetails)
                            {
                                if (xmlReader.GetAttribute("uri") == "com.intel.ssg.gpa.media_perftag_dmatype_pair")
                                {
                                    try
                                    {
                                        // value must be an int array of at least two elements;
                                        // otherwise the cast yields null or the indexing fails,
                                        // the exception is caught, and the task name stays as it
                                        // was.
                                        int[] perfTagPair = value as int[];
                                        int perfTag = perfTagPair[0];
                                        int dmaType = perfTagPair[1];

                                        // Also throws, and is caught, when a code is missing from
                                        // the name map.
                                        info.newTaskName = db.GetStringHandle(SHTypes.Task, convertPerftag2Fullname(perfTag, dmaType));
                                        info.taskNameShouldBeChanged = true;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            else if (xmlReader.GetAttribute("public") == "false")
                            {
                                info.paramShouldBeRemoved = true;
                            }
                        }
                        else if (xmlReader.IsStartElement("metric"))
                        {
                            // A metric element with a name attribute renames the parameter to that
                            // name; without the attribute nothing changes.
                            string param_name = xmlReader.GetAttribute("name");
                            if (param_name != null)
                            {
                                info.paramNameShouldBeChanged = true;
                                info.newParamName = db.GetStringHandle(SHTypes.Parameter, param_name);
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                }
                // Reached both after normal parsing and after a swallowed XmlException, so the
                // readers are closed on either path.
                xmlReader.Close();
                stringReader.Close();
            }
        }

        #region IDBEdit Members

        public void Close()
        {
            // Close is meant to run once; m_db is cleared at the end, so a second call fails here
            // or on the first member access.
            Debug.Assert(m_db != null);
            // writer clean up

            // must close tmp db befor deleting file
            if (m_db.db_TEMP_DETAIL_OBJECT != null)
            {
                m_db.db_TEMP_DETAIL_OBJECT.Close(true);
                // Cleared on DBMain so nothing keeps using a tree whose file is about to be
                // deleted.
                m_db.db_TEMP_DETAIL_OBJECT = null;
            }

            m_dbTempEditFile.Close();
            if (File.Exists(m_dbTempEditFileName)) { File.Delete(m_dbTempEditFileName); }

            // The edit session on DBMain ends only after the temp storage is gone.
            m_db.EditClose();
            m_db = null;
        }

        /// <summary>
        /// Does nothing; all cleanup is in Close, which callers must invoke themselves.
        /// </summary>
        public void Dispose()
        {
        }

        public IStringHandle FindStringHandle(string s)
        {
            return m_db.FindStringHandle(s);
        }

        public IStringHandle GetStringHandle(string s)
        {
            return m_db.GetStringHandle(s);
        }

        public ITraceInformation CreateTraceInformation(IStringHandle sh_name, ulong begin)
        {
            // m_iid starts at 0, so the first call passes 1 as the id and any second call on this
            // editor throws.
            if (0 != m_iid) throw new InvalidOperationException("currently only one trace supported!");
            return new privateTraceInformation(m_db, sh_name, begin, ++m_iid);
        }

        public ITraceInformation GetTraceInformation(IStringHandle sh_name)
        {
            key_PA_OBJECT k;
            // Trace information is always stored under track group 1 and track 0, so only its name
            // tells records apart.
            k.PID8 = 1;
            k.TID8 = 0;
            data_PA_OBJECT data;

            byte o_type = dbTypeConverter.PaType2DbType(PaObjectType.TraceInformation);
            k.OBJECT_TYPE = o_type;
            k.START_TIME = ulong.MaxValue;  // packages are never 18446744073709551615

            // Seeking from the highest start time lets the backward search find the most recent
            // record with this name.
            bool bFound = FindLastPaObjectByStringHandle(ref k, out data, sh_name);
            if (!bFound) return null;

            // bStored makes the base constructor load the existing record instead of writing a new
            // one with a new parse ID.
            return new privateTraceInformation(m_db, sh_name, k.START_TIME, 0, true);
        }

        #endregion




        static key_DB_ID_PARSE CreateNewUniqueParseID()
        {
            // Interlocked.Increment returns the new value, so each call yields a distinct ID even
            // across threads; the cast keeps only the low 32 bits of the counter.
            key_DB_ID_PARSE unq_id = new key_DB_ID_PARSE((UInt32)Interlocked.Increment(ref m_ID_CURRENT));
            return unq_id;
        }

        static void BreakError()
        {
            // Every rule violation in the editor goes through here, so callers see an
            // InvalidOperationException with no message, and code after a call is not reached.
            throw new InvalidOperationException();
        }

        private bool FindLastPaObjectByStringHandle(ref key_PA_OBJECT ref_key, out data_PA_OBJECT out_data, IStringHandle in_s)
        {
            // The copy keeps the caller's track group, track and type as the filter, while ref_key
            // is reused as the seek key and then receives each visited key.
            key_PA_OBJECT k = ref_key;
            ref_key.START_TIME = ulong.MaxValue; // packages are never 18446744073709551615
            bool b_FoundExactMatch;
            key_STRING_HANDLE nh = in_s.GetInternalHandle();
            ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> it = m_db.db_PA_OBJECT.GetIterator(ref_key, out b_FoundExactMatch);
            // The exact-match flag from the seek is discarded, and the variable is reused as the
            // result.
            b_FoundExactMatch = false;

            // Walks backward from the seek position within the same group, track and type,
            // stopping at the first record whose name handle matches. On success ref_key and
            // out_data hold that record; on failure they hold whatever was last visited.
            while (it.GetCurrentMovePrev(out ref_key, out out_data))
            {
                if (ref_key.PID8 != k.PID8 || ref_key.TID8 != k.TID8 || ref_key.OBJECT_TYPE != k.OBJECT_TYPE) { break; }
                if (out_data.NAME == nh) { b_FoundExactMatch = true; break; }
            }
            it.Close();
            return b_FoundExactMatch;
        }

        /// <summary>
        /// Summary object stored in db_PA_OBJECT under group, track, type and start time; every
        /// setter writes through to the tree at once, and the record carries the parse ID used by
        /// parameters and relations.
        /// </summary>
        class privatePaObject : IPaObject
        {
            public privatePaObject(DBMain db, IStringHandle name, UInt64 stamp, PaObjectType type, byte pid8, byte tid8, bool bStored = false)
            {
                m_db = db;
                m_key.PID8 = pid8;
                m_key.TID8 = tid8;
                m_key.START_TIME = stamp;

                m_key.OBJECT_TYPE = dbTypeConverter.PaType2DbType(type);

                m_data = new data_PA_OBJECT();
                // With bStored, the record already saved under this key is loaded, keeping its
                // parse ID and name and ignoring the name argument; if none exists, a new record
                // is created as usual.
                if (bStored && m_db.db_PA_OBJECT.Get(m_key, out m_data)) { return; }
                // Each new object gets a fresh parse ID; the parse-ID map lets later code find
                // this key from the ID.
                m_data.PARSE_ID = CreateNewUniqueParseID();
                m_data.NAME = name.GetInternalHandle();

                // Both trees are null-checked here, while the setters use them directly.
                if (null != m_db.db_PARSE_ID_TO_PA_KEY) { m_db.db_PARSE_ID_TO_PA_KEY.Put(m_data.PARSE_ID, m_key); }
                if (null != m_db.db_PA_OBJECT) { m_db.db_PA_OBJECT.Put(m_key, m_data); }
            }

            public void SetName(IStringHandle name)
            {
                m_data.NAME = name.GetInternalHandle();
                m_db.db_PA_OBJECT.Put(m_key, m_data);
            }

            public void SetBeginTime(ulong begin)
            {
                // START_TIME is part of the key, so the record is deleted under the old key before
                // m_key changes and then stored under the new one. The parse-ID map is repointed
                // so lookups by ID find it; e.g. moving from 100 to 90 leaves no record at 100.
                m_db.db_PA_OBJECT.Delete(m_key);
                m_key.START_TIME = begin;
                m_db.db_PA_OBJECT.Put(m_key, m_data);
                m_db.db_PARSE_ID_TO_PA_KEY.Put(m_data.PARSE_ID, m_key);
            }

            public bool SetEndTime(ulong end)
            {
                PaObjectType objType = dbTypeConverter.DbType2PaType(m_key.OBJECT_TYPE);

                m_data.END_TIME = end;
                // Update rather than Put, because the constructor already stored the record; the
                // method always reports success.
                m_db.db_PA_OBJECT.Update(m_key, m_data);
                return true;
            }

            public UInt32 GetTrackId()
            {
                return dbUtils.TrackId(m_key.PID8, m_key.TID8);
            }

            public byte GetObjectType() { return m_key.OBJECT_TYPE; }

            public bool SetTrackType(TrackType type)
            {
                if (PaObjectType.Track == dbTypeConverter.DbType2PaType(m_key.OBJECT_TYPE))
                {
                    // Stored one above the enum value, so a zero byte can mean no type; GetTrack
                    // subtracts one when reading it back.
                    m_data.TRACK_TYPE = (byte)((int)type + 1);
                    m_db.db_PA_OBJECT.Update(m_key, m_data);
                    return true;
                }
                else
                {
                    // Only tracks carry a track type; for anything else BreakError throws, so the
                    // false return is not reached.
                    BreakError();
                    return false;
                }
            }

            public void SetMetaData(MetaDataType type, object value)
            {
                // Any failure inside, including a wrong boxed type in a cast, is caught and
                // rethrown as InvalidOperationException by BreakError, and the final Update is
                // then skipped.
                try
                {
                    switch (type)
                    {
                        case MetaDataType.Color:
                            if (value is UInt32)
                            {
                                // Forces the top byte to 0xff, e.g. 0x00336699 becomes 0xff336699,
                                // and also records the color under the object's name handle in the
                                // color map.
                                m_data.COLOR = (UInt32)value | 0xff000000;
                                key_TRACE_COLOR_MAP k = new key_TRACE_COLOR_MAP();
                                k.COLOR_SH = m_data.NAME;
                                data_TRACE_COLOR_MAP d = new data_TRACE_COLOR_MAP();
                                d.COLOR = m_data.COLOR;
                                m_db.db_TRACE_COLOR_MAP.Put(k, d);
                            }
                            else { BreakError(); throw new InvalidOperationException(); }
                            break;
                        case MetaDataType.Frequency:
                            // Unboxing needs the exact type, so a boxed int fails here even when
                            // its value would fit.
                            if (!(value is UInt64)) BreakError();
                            m_data.FREQUENCY = (UInt64)value;
                            break;
                        case MetaDataType.Version:
                            // Tracks use VERSION_OR_MAXDEPTH for the subtask depth, so a version
                            // is refused on them.
                            if (m_key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.Track)) { BreakError(); }
                            else { m_data.VERSION_OR_MAXDEPTH = (UInt32)value; }
                            break;
                        case MetaDataType.CaptureDate:
                        case MetaDataType.MasterPID:
                            // Both values go to db_DB_INFO under the fixed keys 5 and 6 rather
                            // than into this record, and only a trace information object may set
                            // them; value must be a boxed UInt64.
                            if (m_key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.TraceInformation))
                            {
                                if (MetaDataType.CaptureDate == type)
                                {
                                    m_db.db_DB_INFO.Put(5u, (UInt64)value);
                                }
                                if (MetaDataType.MasterPID == type)
                                {
                                    m_db.db_DB_INFO.Put(6u, (UInt64)value);
                                }
                            }
                            else { BreakError(); }
                            break;
                        case MetaDataType.MaxSubtaskDepth:
                            if (m_key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.Track))
                            {
                                // Accepts a boxed UInt32 or Int32; any other type fails the cast
                                // and is caught.
                                if (value is UInt32) { m_data.VERSION_OR_MAXDEPTH = (UInt32)value; }
                                else { m_data.VERSION_OR_MAXDEPTH = (UInt32)(Int32)value; }
                            }
                            else { BreakError(); }
                            break;
                        case MetaDataType.CallStack:
                        case MetaDataType.FunctionPointer:
                        case MetaDataType.Message:
                        case MetaDataType.Jitter:
                            BreakError();
                            break;
                        case MetaDataType.NumberOfCPUs:
                            if (m_key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.TraceInformation))
                            {
                                // The CPU count reuses the TRACK_TYPE byte of the trace
                                // information record, and counts above 255 are refused.
                                int val = (int)value;
                                if (val > 255) BreakError();
                                m_data.TRACK_TYPE = (byte)val;
                            }
                            else { BreakError(); }
                            break;
                        case MetaDataType.MinimumEventGap:
                            if (m_key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.TraceInformation))
                            {
                                // Stored as a parameter named MIN_EVENT_GAP on this object; value
                                // must be a boxed double.
                                double val = (double)value;
                                IStringHandle pName = m_db.GetStringHandle("MIN_EVENT_GAP");
                                this.SetParameter(pName, val);
                            }
                            else { BreakError(); }
                            break;
                        default:
                            BreakError();
                            break;
                    }
                }
                catch { BreakError(); }
                // Runs after the switch, so whichever field was set above (COLOR, FREQUENCY,
                // VERSION_OR_MAXDEPTH or TRACK_TYPE) reaches the tree in one update.
                m_db.db_PA_OBJECT.Update(m_key, m_data);
            }

            private void SetParameterCommon<T>(IStringHandle name, T value)
            {
                SpecialProcessingInfo info;
                // Only dropping and renaming the parameter apply here; a task name change
                // requested by the metadata is not applied to summary objects.
                CheckMetadataForSpecialProcessing(m_db, name, value, out info);
                if (!info.paramShouldBeRemoved)
                {
                    if (info.paramNameShouldBeChanged) name = info.newParamName;
                    // Parameters are attached through the parse ID rather than the key, so they
                    // stay linked after SetBeginTime moves the record.
                    m_db.CommonSetParam(name, value, m_data.PARSE_ID);
                }
            }

            public void SetParameter<T>(IStringHandle name, T value)
            {
                this.SetParameterCommon(name, value);
            }

            public key_DB_ID_PARSE GetParseID()
            {
                return m_data.PARSE_ID;
            }

            public ulong GetBeginTime()
            {
                return m_key.START_TIME;
            }

            public ulong GetEndTime()
            {
                return m_data.END_TIME;
            }

            public byte GetDepth()
            {
                BreakError();
                return 0;
            }

            public void Dispose()
            {
                // Nothing needs flushing, since every setter already wrote to the tree; only the
                // DBMain reference is dropped, so later setter calls fail.
                if (bDirty)
                {
                    bDirty = true;
                }
                m_db = null;
            }

            public key_STRING_HANDLE GetNameHandle() { return m_data.NAME; }

            #region does not depend on pid tid

            public void SetRelation(byte type, key_DB_ID_PARSE rhsParseId)
            {
                // Stores one direction only; AddRelation makes the paired call for the other
                // object.
                m_db.CommonSetRelation(m_data.PARSE_ID, type, rhsParseId);
            }
            #endregion
            #region IEquatable<IPaObject> Members

            public override bool Equals(object obj)
            {
                // Equality is by runtime type and key, matching GetHashCode, so two objects for
                // the same stored record compare equal.
                if (null == obj || obj.GetType() != this.GetType()) { return false; }
                privatePaObject pao = ((privatePaObject)obj);
                if (this.m_key == pao.m_key) { return true; }
                return false;
            }

            public override int GetHashCode()
            {
                return m_key.GetHashCode();
            }
            #endregion
            #region protected members
            protected bool FindLastPaObjectByStringHandle(ref key_PA_OBJECT ref_key, out data_PA_OBJECT out_data, IStringHandle in_s)
            {
                // Same backward search as the editor's own method, but using this object's DBMain,
                // so derived factories can look up stored records.
                key_PA_OBJECT k = ref_key;
                ref_key.START_TIME = ulong.MaxValue; // packages are never 18446744073709551615
                bool b_FoundExactMatch;
                key_STRING_HANDLE nh = in_s.GetInternalHandle();
                ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> it = m_db.db_PA_OBJECT.GetIterator(ref_key, out b_FoundExactMatch);
                // iterator points to the first element greater than the input, b_FoundExactMatch can only be true if a package with name and pid_min is already in the db,
                // but this one has time stamp ulong.MaxValue, this cannot happen.
                b_FoundExactMatch = false;

                while (it.GetCurrentMovePrev(out ref_key, out out_data))
                {
                    if (ref_key.PID8 != k.PID8 || ref_key.TID8 != k.TID8 || ref_key.OBJECT_TYPE != k.OBJECT_TYPE) { break; }
                    if (out_data.NAME == nh) { b_FoundExactMatch = true; break; }
                }
                it.Close();
                return b_FoundExactMatch;
            }
            #endregion
            #region private members
            #region private data
            /// <summary>
            /// Protected so the factory subclasses can build child keys from PID8 and TID8.
            /// </summary>
            protected DBMain m_db;
            protected key_PA_OBJECT m_key;
            protected data_PA_OBJECT m_data;
            private bool bDirty = true;
            #endregion
            #endregion

        }

        /// <summary>
        /// Root object for the trace, fixed at track group 1 and track 0; it creates and finds
        /// track groups, names tracks, links objects with relations and writes context switch
        /// records for other processes.
        /// </summary>
        class privateTraceInformation : privatePaObject, ITraceInformation
        {
            #region public
            public privateTraceInformation(DBMain db, IStringHandle name, UInt64 stamp, byte iid8, bool bStored = false) :
                base(db, name, stamp, PaObjectType.TraceInformation, 1, 0, bStored)
            {
            }

            public ITrackGroup CreateTrackGroup(IStringHandle sh_name, UInt64 begin, UInt64 tgid, bool custom)
            {
                // Track groups are found by process handle and custom flag; a 1-based index of 0
                // means none exists yet.
                byte tg_id = FindTrackGroupIndex(tgid, custom);
                if (0 == tg_id)
                {
                    data_PID_TRACKGROUP pid_data;
                    pid_data.NAME = sh_name.GetInternalHandle();
                    pid_data.PROCESS_HANDLE = tgid;
                    pid_data.CUSTOM_TRACKGROUP = (byte)(custom ? 1 : 0);
                    // Appended to db_PID, whose 1-based position becomes the PID8 of every object
                    // in the group, e.g. with three groups stored the new one gets 4. More than
                    // 255 groups can't fit a byte and are refused.
                    m_db.db_PID.Add(pid_data);

                    if (m_db.db_PID.Count > 0xff) { BreakError(); }
                    tg_id = (byte)m_db.db_PID.Count;
                }
                // A new TrackGroup summary record is written at begin even when the group row
                // already existed.
                privateTrackGroup ptg = new privateTrackGroup(m_db, sh_name, begin, tg_id, 0);
                return ptg;
            }

            public ITrackGroup GetTrackGroup(IStringHandle sh_name)
            {
                byte tg_idx = FindTrackGroupIndex(sh_name);
                if (0 == tg_idx) { return null; }

                key_PA_OBJECT k;
                k.PID8 = tg_idx;
                k.TID8 = 0;
                k.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.TrackGroup);
                k.START_TIME = ulong.MaxValue; // packages are never 18446744073709551615

                data_PA_OBJECT data;
                bool bFound;
                // Reads the entry the iterator lands on for the seek key and reopens it as a
                // stored group with that entry's start time; returns null when the iterator is
                // invalid or holds nothing there.
                ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> it = this.m_db.db_PA_OBJECT.GetIterator(k, out bFound);
                if (!it.Valid || !it.GetCurrent(out k, out data))
                {
                    it.Close();
                    return null;
                }
                it.Close();

                privateTrackGroup ptg = new privateTrackGroup(this.m_db, sh_name, k.START_TIME, tg_idx, 0, true);
                return ptg;
            }

            public UInt64 FindTrackGroupPID(IStringHandle sh_name)
            {
                key_STRING_HANDLE nh = sh_name.GetInternalHandle();
                // Linear scan of db_PID by name; the first match wins, and 0 means no group has
                // that name.
                for (ulong pid_counter = 0; pid_counter < m_db.db_PID.Count; ++pid_counter)
                {
                    data_PID_TRACKGROUP tgData;
                    this.m_db.db_PID.Get((UInt32)pid_counter, out tgData);
                    if (nh == tgData.NAME) { return tgData.PROCESS_HANDLE; }
                }
                return 0;
            }

            public byte FindTrackGroupIndex(IStringHandle sh_name)
            {
                byte pid_idx = 0;
                key_STRING_HANDLE nh = sh_name.GetInternalHandle();
                for (ulong pid_counter = 0; pid_counter < m_db.db_PID.Count; ++pid_counter)
                {
                    data_PID_TRACKGROUP tgData;
                    this.m_db.db_PID.Get((UInt32)pid_counter, out tgData);
                    if (nh == tgData.NAME)
                    {
                        // Row positions are 0-based but PID8 values are 1-based, so 0 stays free
                        // to signal no match.
                        pid_idx = (byte)(pid_counter + 1);
                        break;
                    }
                }
                return pid_idx;
            }

            private byte FindTrackIndex(byte pid, UInt64 tid64)
            {
                // Finds the track's TRACK_ID8 from its group index and thread handle; returns 0
                // when no row matches.
                for (ulong tid_find = 0; tid_find < m_db.db_PID_TID.Count; ++tid_find)
                {
                    data_PID_TID pid_tid_data;
                    m_db.db_PID_TID.Get((UInt32)tid_find, out pid_tid_data);
                    if (pid == pid_tid_data.TRACKGROUP_ID8 && (tid64) == pid_tid_data.TID_HANDLE_64)
                    {
                        return pid_tid_data.TRACK_ID8;
                    }
                }
                return 0;
            }

            private void SetRelation(IPaObject lo, byte relType, IPaObject ro)
            {
                // A null on either side makes the call a no-op rather than an error.
                if (null == lo || null == ro) return;
                key_DB_ID_PARSE rhsParseId;
                // Detail objects are tested first; both kinds expose a parse ID, and any other
                // IPaObject implementation throws.
                if (ro is privatePaDetailObject)
                {
                    privatePaDetailObject p = (ro as privatePaDetailObject);
                    rhsParseId = p.GetParseID();
                }
                else if (ro is privatePaObject)
                {
                    privatePaObject p = (ro as privatePaObject);
                    rhsParseId = p.GetParseID();
                }
                else { throw new InvalidOperationException("bad relation object type"); }

                if (lo is privatePaDetailObject)
                {
                    privatePaDetailObject pl = (lo as privatePaDetailObject);
                    pl.SetRelation(relType, rhsParseId);
                }
                else if (lo is privatePaObject)
                {
                    privatePaObject pl = (lo as privatePaObject);
                    pl.SetRelation(relType, rhsParseId);
                }
                else { throw new InvalidOperationException("bad relation object type"); }
            }

            public void AddRelation(RelationType type, IPaObject lhs_pao, IPaObject rhs_pao)
            {
                // Each relation is recorded on both objects, the right-hand one getting the code
                // of the opposite direction: IsParentOf writes 10 on lhs and 12 on rhs, and
                // IsChildOf swaps them. IsSiblingOf uses 9 both ways, and an unknown type writes
                // nothing.
                switch (type)
                {
                    case RelationType.IsParentOf:
                        SetRelation(lhs_pao, 10, rhs_pao);
                        SetRelation(rhs_pao, 12, lhs_pao);
                        break;
                    case RelationType.IsChildOf:
                        SetRelation(lhs_pao, 12, rhs_pao);
                        SetRelation(rhs_pao, 10, lhs_pao);
                        break;
                    case RelationType.IsSiblingOf:
                        SetRelation(lhs_pao, 9, rhs_pao);
                        SetRelation(rhs_pao, 9, lhs_pao);
                        break;
                    case RelationType.IsContinuationOf:
                        SetRelation(lhs_pao, 11, rhs_pao);
                        SetRelation(rhs_pao, 13, lhs_pao);
                        break;
                    case RelationType.IsContinuedBy:
                        SetRelation(lhs_pao, 13, rhs_pao);
                        SetRelation(rhs_pao, 11, lhs_pao);
                        break;
                    case RelationType.IsDependentOn:
                        SetRelation(lhs_pao, 8, rhs_pao);
                        SetRelation(rhs_pao, 14, lhs_pao);
                        break;
                    case RelationType.IsPredecessorTo:
                        SetRelation(lhs_pao, 14, rhs_pao);
                        SetRelation(rhs_pao, 8, lhs_pao);
                        break;
                    default:
                        break;
                }
            }

            public void CreateOtherContextSwitchObject(byte pidByte, ulong begin, ulong end, byte cpu8, HWTaskState otherState)
            {
                key_CONTEXT_SWITCH_OBJECT key;
                // Written on the 0xff/0xff slot with the other process byte in OTHER_PID, so these
                // records stay apart from the per-track ones written by privateTrack.
                key.PID8 = 0xff;
                key.TID8 = 0xff;
                key.CPU_INDEX = cpu8;
                key.START_TIME = begin;
                data_CONTEXT_SWITCH_OBJECT data;
                data.END_TIME = end;
                data.STATE = (byte)otherState;
                key.OTHER_PID = pidByte;
                m_db.db_CONTEXT_SWITCH_OBJECT.Put(key, data);
            }

            public void SetTrackName(ulong pid, ulong tid, bool custom, IStringHandle name)
            {
                // Both lookups return 0 when nothing matches, and the search below then runs on
                // those zero indices.
                byte trackgroup_idx8 = FindTrackGroupIndex(pid, custom);
                byte track_idx8 = FindTrackIndex(trackgroup_idx8, tid);
                key_PA_OBJECT k;
                k.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.Track);
                k.PID8 = trackgroup_idx8;
                k.TID8 = track_idx8;
                k.START_TIME = ulong.MaxValue;
                data_PA_OBJECT d;
                bool bFound;
                // Seeks from the highest start time, renames the entry the iterator is on, and
                // writes it back under its own key.
                ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> it = m_db.db_PA_OBJECT.GetIterator(k, out bFound);
                it.GetCurrent(out k, out d);
                it.Close();

                d.NAME = name.GetInternalHandle();
                m_db.db_PA_OBJECT.Put(k, d);

                // The db_PID_TID row holds the name that CreateTrack and GetTrack match against,
                // so it is renamed too; only the first matching row changes.
                for (ulong pid_tid_counter = 0; pid_tid_counter < m_db.db_PID_TID.Count; ++pid_tid_counter)
                {
                    data_PID_TID pid_tid_data;
                    m_db.db_PID_TID.Get((UInt32)pid_tid_counter, out pid_tid_data);
                    if (trackgroup_idx8 == pid_tid_data.TRACKGROUP_ID8 && track_idx8 == pid_tid_data.TRACK_ID8)
                    {
                        pid_tid_data.NAME = d.NAME;
                        m_db.db_PID_TID.Put((UInt32)pid_tid_counter, pid_tid_data);
                        break;
                    }
                }
            }

            private byte FindTrackGroupIndex(ulong pid, bool custom)
            {
                byte retPidIdx = (byte)(0);
                // Process handles may repeat between custom and non-custom groups, so both must
                // match.
                byte c = custom ? (byte)1 : (byte)0;
                for (ulong pid_counter = 0; pid_counter < m_db.db_PID.Count; ++pid_counter)
                {
                    data_PID_TRACKGROUP pidData;
                    this.m_db.db_PID.Get((UInt32)pid_counter, out pidData);
                    if (pid == pidData.PROCESS_HANDLE && c == pidData.CUSTOM_TRACKGROUP)
                    {
                        retPidIdx = (byte)(pid_counter + 1);
                        break;
                    }
                }
                return retPidIdx;
            }
            #endregion
        }

        /// <summary>
        /// Base for objects that create detail records on their own track group: every created
        /// object uses this PID8, and the TID8 chosen for each kind places it on a track slot.
        /// </summary>
        class privateDetailObjectFactory : privatePaObject, IDetailObjectFactory
        {
            public privateDetailObjectFactory(DBMain db, IStringHandle name, UInt64 stamp, PaObjectType type, byte pid8, byte tid8, bool bStored = false)
                : base(db, name, stamp, type, pid8, tid8, bStored)
            {
            }

            public IPaObject CreateTaskGroup(IStringHandle name, UInt64 begin)
            {
                // Task groups go to slot 0xff, which CreateTrack reserves for the Tasks track, at
                // depth 0.
                return new privatePaDetailObject(this.m_db, PaObjectType.TaskGroup, name, begin, 0, this.m_key.PID8, 0xff);
            }

            public IPaObject CreateTask(IStringHandle name, UInt64 begin, UInt64 depth)
            {
                // Depth must fit a byte; tasks stay on this object's own track.
                if (depth > 0xff) { BreakError(); }
                return new privatePaDetailObject(this.m_db, PaObjectType.Task, name, begin, (byte)depth, this.m_key.PID8, this.m_key.TID8);
            }

            public IPaObject CreateQueueTask(IStringHandle name, UInt64 begin, UInt64 depth)
            {
                if (depth > 0xff) { BreakError(); }
                return new privatePaDetailObject(this.m_db, PaObjectType.QueueTask, name, begin, (byte)depth, this.m_key.PID8, this.m_key.TID8);
            }

            public IPaObject CreateFrame(IStringHandle name, UInt64 begin, UInt64 depth)
            {
                if (depth > 0xff) { BreakError(); }
                // Frames go to slot 0xfe, the Frames track of CreateTrack.
                return new privatePaDetailObject(this.m_db, PaObjectType.Frame, name, begin, (byte)depth, this.m_key.PID8, 0xfe);
            }

            public IPaObject CreateEvent(IStringHandle name, UInt64 begin, UInt64 depth)
            {
                if (depth > 0xff) { BreakError(); }
                // Events go to slot 0xfd, the Events track of CreateTrack.
                return new privatePaDetailObject(this.m_db, PaObjectType.Event, name, begin, (byte)depth, this.m_key.PID8, 0xfd);
            }

            public IPaObject CreateMarker(IStringHandle name, ulong stamp, IttScope ms)
            {
                byte target_pid8, target_tid8;
                switch (ms)
                {
                    // Thread and task scope keep this object's group and track, global markers use
                    // 0xff/0xff, and any other scope creates nothing and returns null.
                    case IttScope.Thread: target_pid8 = this.m_key.PID8; target_tid8 = this.m_key.TID8; break;
                    case IttScope.Global: target_pid8 = 0xff; target_tid8 = 0xff; break;
                    case IttScope.Task: target_pid8 = this.m_key.PID8; target_tid8 = this.m_key.TID8; break;
                    default: return null;
                }
                return new privatePaDetailObject(this.m_db, PaObjectType.Marker, name, stamp, 0, target_pid8, target_tid8);
            }

        }

        /// <summary>
        /// Summary object for one track group; it creates and finds the tracks, time domains and
        /// module info that share its PID8.
        /// </summary>
        class privateTrackGroup : privateDetailObjectFactory, ITrackGroup
        {
            public privateTrackGroup(DBMain db, IStringHandle name, UInt64 stamp, byte pid8, byte tid8, bool bStored = false) :
                base(db, name, stamp, PaObjectType.TrackGroup, pid8, tid8, bStored)
            {
            }

            #region ITrackGroup Members

            public IPaObject CreateModuleInfo(IStringHandle module_name, ulong begin)
            {
                // Module info is a SourceFile record on track 0 of this group and is always newly
                // written.
                return new privateModuleInfo(this.m_db, module_name, begin, this.m_key.PID8);
            }

            public ITrack CreateTrack(IStringHandle track_name, ulong begin, UInt64 tid, TrackType trackType)
            {
                // first two tracks only get created once.
                bool first_creation = true;
                byte track_idx8 = 0;
                byte pid8 = this.m_key.PID8;
                // Track names must be non-empty, since the name identifies a track row in
                // db_PID_TID.
                if (m_db.GetStringHandle("") == track_name) { BreakError(); }
                key_STRING_HANDLE nh = track_name.GetInternalHandle();

                // Tasks, Frames and Events tracks have fixed indices and leave first_creation
                // true, so each call for them appends another db_PID_TID row.
                if (TrackType.OverlappedRectangle == trackType) { track_idx8 = 0xff; } // 'Tasks' track
                else if (TrackType.Frame == trackType) { track_idx8 = 0xfe; } // 'Frames' track
                else if (TrackType.Event == trackType) { track_idx8 = 0xfd; } // 'Events' track
                else
                {
                    int non_zero_tid_before = 0;
                    // Looks for a row of this group with the same name; each row of the group with
                    // another name passed before a match counts toward the next index.
                    for (ulong tid_find = 0; tid_find < m_db.db_PID_TID.Count; ++tid_find)
                    {
                        data_PID_TID pid_tid_find_data;
                        m_db.db_PID_TID.Get((UInt32)tid_find, out pid_tid_find_data);
                        if (pid8 == pid_tid_find_data.TRACKGROUP_ID8)
                        {
                            if (nh == pid_tid_find_data.NAME) { track_idx8 = pid_tid_find_data.TRACK_ID8; break; }
                            else { ++non_zero_tid_before; }
                        }
                    }
                    // A new name gets one more than that count, e.g. rows A (1) and B (2) give C
                    // index 3, while asking for A again reuses index 1 and adds no row.
                    if (0 == track_idx8) { track_idx8 = (byte)(1 + non_zero_tid_before); }
                    else { first_creation = false; }
                }

                if (first_creation)
                {
                    data_PID_TID pid_tid_data;
                    pid_tid_data.TRACKGROUP_ID8 = pid8;
                    pid_tid_data.TRACK_ID8 = track_idx8;
                    pid_tid_data.NAME = nh;
                    pid_tid_data.TID_HANDLE_64 = tid;
                    m_db.db_PID_TID.Add(pid_tid_data);

                    // The limit covers the rows of all groups together, since db_PID_TID is a
                    // single table.
                    if (m_db.db_PID_TID.Count > 0xff) { BreakError(); }
                }

                // A new Track summary record is written at begin every time, and SetTrackInfo then
                // stores the track type in it.
                privateTrack prt = new privateTrack(this.m_db, track_name, begin, pid8, track_idx8, trackType);
                prt.SetTrackInfo(trackType);
                return prt;
            }

            public ITrack GetTrack(IStringHandle track_name)
            {
                byte track_idx8 = 0;
                byte pid8 = this.m_key.PID8;
                if (m_db.GetStringHandle("") == track_name) { BreakError(); }
                key_STRING_HANDLE nh = track_name.GetInternalHandle();

                int non_zero_tid_before = 0;
                for (ulong tid_counter = 0; tid_counter < m_db.db_PID_TID.Count; ++tid_counter)
                {
                    data_PID_TID pid_tid_data;
                    m_db.db_PID_TID.Get((UInt32)tid_counter, out pid_tid_data);
                    if (pid8 == pid_tid_data.TRACKGROUP_ID8)
                    {
                        if (nh == pid_tid_data.NAME)
                        {
                            track_idx8 = pid_tid_data.TRACK_ID8;
                            break;
                        }
                        else { ++non_zero_tid_before; }
                    }
                }

                // 0 means no row of this group has the name.
                if (0 == track_idx8) { return null; }

                key_PA_OBJECT k;
                k.PID8 = pid8;
                k.TID8 = track_idx8;
                k.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.Track);
                k.START_TIME = ulong.MaxValue; // packages are never 18446744073709551615

                data_PA_OBJECT pa_track_data;
                // Finds the most recent Track record at this index whose name matches.
                if (!FindLastPaObjectByStringHandle(ref k, out pa_track_data, track_name))
                {
                    return null;
                }

                // SetTrackType stores TRACK_TYPE one above the enum value, so subtracting one
                // recovers it.
                TrackType ttype = (TrackType)(pa_track_data.TRACK_TYPE - 1);
                privateTrack prt = new privateTrack(this.m_db, track_name, k.START_TIME, k.PID8, k.TID8, ttype, true);
                prt.SetTrackInfo(ttype);
                return prt;
            }

            public IPaObject CreateTimeDomain(IStringHandle domain_name, ulong begin)
            {
                return new privateTimeDomain(this.m_db, domain_name, begin, this.m_key.PID8);
            }

            public IPaObject GetTimeDomain(IStringHandle domain_name)
            {
                // Time domains sit on track 0 of the group; the newest record with the name is
                // reopened.
                key_PA_OBJECT k;
                k.PID8 = m_key.PID8;
                k.TID8 = 0;
                k.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.TimeDomain);
                k.START_TIME = ulong.MaxValue; // packages are never 18446744073709551615

                data_PA_OBJECT data;
                if (!base.FindLastPaObjectByStringHandle(ref k, out data, domain_name))
                {
                    return null;
                }

                return new privateTimeDomain(this.m_db, domain_name, k.START_TIME, k.PID8, true);
            }

            #endregion
        }

        /// <summary>
        /// Summary object for one track; besides creating its own detail objects, it writes traced
        /// and preempted context switch intervals and adds their overlap to task durations.
        /// </summary>
        class privateTrack : privateDetailObjectFactory, ITrack
        {
            private byte m_taskTypeByte;
            private TrackType m_trackType;

            public privateTrack(DBMain db, IStringHandle name, UInt64 stamp, byte pid8, byte tid8,
                TrackType trackType, bool bStored = false) :
                base(db, name, stamp, PaObjectType.Track, pid8, tid8, bStored)
            {
                m_trackType = trackType;
                // Cached database type byte of tasks, used to stop the scans below at the edge of
                // this track's tasks.
                m_taskTypeByte = dbTypeConverter.PaType2DbType(PaObjectType.Task);
            }

            #region ITrack Members

            public void SetTrackInfo(TrackType trackType)
            {
                // Goes through SetTrackType, so the track type is written into this track's stored
                // record.
                SetTrackType(trackType);
            }


            public TrackType TrackType { get { return m_trackType; } }

            public void CreateTracedContextSwitchObject(
                UInt64 csdBegin, UInt64 csdEnd, byte cpu8)
            {
                // Splits csdBegin to csdEnd into Preempted pieces where depth-0 tasks of this
                // track run and Traced pieces elsewhere, writing each to db_CONTEXT_SWITCH_OBJECT.
                // E.g. 100 to 200, with depth-0 tasks 50 to 120 (found going back) and 150 to 170
                // (found going forward), gives Preempted 100–120 and 150–170 and Traced 120–150
                // and 170–200.
                bool itWasWritten = false;
                byte runningState = ((byte)HWTaskState.Traced);

                key_CONTEXT_SWITCH_OBJECT k;
                k.PID8 = m_key.PID8;
                k.TID8 = m_key.TID8;
                k.CPU_INDEX = cpu8;
                k.OTHER_PID = 0;
                k.START_TIME = csdBegin;

                data_CONTEXT_SWITCH_OBJECT data;
                data.END_TIME = csdEnd;
                data.STATE = runningState;

                key_DETAIL_OBJECT k_task;
                k_task.PID8 = m_key.PID8;
                k_task.TID8 = m_key.TID8;
                k_task.OBJECT_TYPE = this.m_taskTypeByte;
                k_task.START_TIME = csdBegin;
                k_task.SUBTASK_DEPTH = 0;

                // The original interval, kept for AccumulateActiveTime and for the second scan
                // while csdBegin moves forward.
                UInt64 active_time_start = csdBegin;
                UInt64 active_time_end = csdEnd;

                bool dummy;
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tit = this.m_db.db_DETAIL_OBJECT.GetIterator(k_task, out dummy);
                data_DETAIL_OBJECT taskData;

                // The first scan goes backward from csdBegin to the nearest depth-0 task; deeper
                // tasks passed on the way still get their duration updated.
                while (tit.GetCurrentMovePrev(out k_task, out taskData))
                {
                    // Leaving this track's tasks ends the scan.
                    if (k_task.PID8 != m_key.PID8 || k_task.TID8 != m_key.TID8 || k_task.OBJECT_TYPE != m_taskTypeByte) { tit.MoveNext(); break; }

                    AccumulateActiveTime(k_task, taskData, active_time_start, active_time_end);

                    if (k_task.SUBTASK_DEPTH == 0)
                    {
                        // first task event which ends after our csd begins -> needs to be first price of csd
                        if (taskData.END_TIME > csdBegin)
                        {
                            data.STATE = ((byte)HWTaskState.Preempted);
                            k.START_TIME = csdBegin;
                            if (csdEnd <= taskData.END_TIME) { data.END_TIME = csdEnd; }
                            else { data.END_TIME = taskData.END_TIME; }
                            // The part covered by the earlier task is done, so the rest starts
                            // where that task ends; e.g. a task ending at 120 moves csdBegin from
                            // 100 to 120.
                            csdBegin = data.END_TIME;
                            this.m_db.db_CONTEXT_SWITCH_OBJECT.Put(k, data);
                            itWasWritten = true;
                        }
                        tit.MoveNext();
                        break;
                    }
                }
                tit.Close();

                k_task.PID8 = m_key.PID8;
                k_task.TID8 = m_key.TID8;
                k_task.OBJECT_TYPE = this.m_taskTypeByte;
                k_task.START_TIME = active_time_start;
                k_task.SUBTASK_DEPTH = 0;
                // The second scan starts again at the original begin and moves forward through
                // this track's tasks.
                tit = this.m_db.db_DETAIL_OBJECT.GetIterator(k_task, out dummy);

                // it->start <= end
                // loop over tasks in interesting intervall
                UInt64 last_active_time_end = active_time_end;
                // nextban marks where the next traced gap must stop: the start of the current
                // depth-0 task, or csdEnd once that task is handled.
                UInt64 nextban = active_time_end;

                while (tit.GetNextMoveNext(ref k_task, ref taskData))
                {
                    if (k_task.PID8 != m_key.PID8 || k_task.TID8 != m_key.TID8 || k_task.OBJECT_TYPE != m_taskTypeByte) { break; }

                    AccumulateActiveTime(k_task, taskData, active_time_start, active_time_end);

                    if (k_task.SUBTASK_DEPTH == 0)
                    {
                        // A depth-0 task starting before csdEnd preempts the interval from its
                        // start to its end, cut at csdEnd.
                        if (k_task.START_TIME < csdEnd)
                        {
                            nextban = k_task.START_TIME;
                            if (taskData.END_TIME < csdEnd) { last_active_time_end = taskData.END_TIME; }
                            else { last_active_time_end = csdEnd; }

                            k.START_TIME = k_task.START_TIME;
                            data.STATE = ((byte)HWTaskState.Preempted);
                            data.END_TIME = last_active_time_end;
                            this.m_db.db_CONTEXT_SWITCH_OBJECT.Put(k, data);
                            itWasWritten = true;
                        }

                        // first part
                        if (csdBegin < nextban)
                        {
                            // The gap between csdBegin and this task's start is written as traced.
                            data.STATE = runningState;
                            k.START_TIME = csdBegin;
                            data.END_TIME = nextban;
                            this.m_db.db_CONTEXT_SWITCH_OBJECT.Put(k, data);
                            itWasWritten = true;
                        }

                        // A task starting after csdEnd ends the scan; otherwise the next gap
                        // starts where this task ended and may reach csdEnd.
                        if (csdEnd < k_task.START_TIME) { break; }
                        else
                        {
                            //the time, waiting will anyway be written in the next cycle of the while loop, before break
                            csdBegin = last_active_time_end;
                            nextban = csdEnd;
                        }
                    }
                }
                tit.Close();

                // the whole intervall, or its rest after the last preempting task, is not traced -> traced is printed:
                if (!itWasWritten || csdBegin < csdEnd)
                {
                    // When nothing was written, the whole interval is traced; e.g. with no depth-0
                    // task touching 100 to 200, a single Traced 100–200 record results.
                    data.STATE = runningState;
                    k.START_TIME = csdBegin;
                    data.END_TIME = csdEnd;
                    this.m_db.db_CONTEXT_SWITCH_OBJECT.Put(k, data);
                }
            }

            private void AccumulateActiveTime(key_DETAIL_OBJECT taskKey, data_DETAIL_OBJECT taskData,
                ulong csdBegin, ulong csdEnd)
            {
                // Clips the task to the interval, e.g. a task from 90 to 130 in 100 to 200 adds
                // 30; tasks outside it add nothing and are not rewritten.
                ulong start = Math.Max(taskKey.START_TIME, csdBegin);
                ulong end = Math.Min(taskData.END_TIME, csdEnd);
                if (end > start)
                {
                    ulong active = end - start;
                    // taskData is a copy, so the change reaches the tree only through the Update
                    // below.
                    taskData.DURATION += active;
                    this.m_db.db_DETAIL_OBJECT.Update(taskKey, taskData);
                }
            }
            #endregion
        }

        /// <summary>
        /// Detail record for a task, frame, event, marker or task group, buffered in memory and
        /// written to its tree only by putInDB, which Dispose and the finalizer call. The parse-ID
        /// map is filled at construction, so relations and parameters can refer to the object
        /// before its record exists.
        /// </summary>
        class privatePaDetailObject : IPaObject
        {
            /// <summary>
            /// Task groups write to the temporary tree and all others to db_DETAIL_OBJECT.
            /// </summary>
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> m_btree;

            private bool bDirty = false;
            /// <summary>
            /// Set after the first Put; later writes use Update, and only when bDirty is set.
            /// </summary>
            private bool bInDB = false;
            private DBMain m_db;
            private key_DETAIL_OBJECT m_key;
            private data_DETAIL_OBJECT m_data;
            private uint m_color;

            /// <summary>
            /// Detail objects are forwards referencing, so there is no problem with data ordering.
            /// </summary>
            public privatePaDetailObject(DBMain db, PaObjectType type, IStringHandle name, UInt64 start, byte depth, byte pid8, byte tid8)
            {
                m_db = db;

                m_key.PID8 = pid8;
                m_key.TID8 = tid8;
                m_key.START_TIME = start;
                m_key.OBJECT_TYPE = dbTypeConverter.PaType2DbType(type);
                m_key.SUBTASK_DEPTH = depth;

                m_data.PARSE_ID = CreateNewUniqueParseID();
                m_data.NAME = name.GetInternalHandle();
                m_data.DURATION = 0;
                if (PaObjectType.TaskGroup == type)
                {
                    // A task group starts with an open end at ulong.MaxValue; other objects start
                    // with zero length, end equal to start, until SetEndTime.
                    m_data.END_TIME = ulong.MaxValue;
                    m_btree = m_db.db_TEMP_DETAIL_OBJECT;
                }
                else
                {
                    m_data.END_TIME = start;
                    m_btree = m_db.db_DETAIL_OBJECT;
                }
                // Only the ID map is written now; the record itself waits for putInDB.
                m_db.db_PARSE_ID_TO_DETAIL_KEY.Put(m_data.PARSE_ID, m_key);
            }

            ~privatePaDetailObject()
            {
                // Writes the record if Dispose was never called, on the finalizer thread at a time
                // chosen by the garbage collector.
                putInDB();
                m_btree = null;
            }

            #region IPaObject Members

            public void Dispose()
            {
                putInDB();
            }

            public UInt32 GetTrackId()
            {
                return dbUtils.TrackId(m_key.PID8, m_key.TID8);
            }

            public byte GetObjectType() { return m_key.OBJECT_TYPE; }

            public key_STRING_HANDLE GetNameHandle() { return m_data.NAME; }

            public void SetBeginTime(ulong begin)
            {
                bDirty = true;
                m_key.START_TIME = begin;
                // The parse-ID map is repointed at once, but the record is stored under the new
                // key only when putInDB runs.
                m_db.db_PARSE_ID_TO_DETAIL_KEY.Put(m_data.PARSE_ID, m_key);
            }

            public bool SetEndTime(ulong end)
            {
                bDirty = true;
                m_data.END_TIME = end;
                // Non-task objects get DURATION as end minus start, e.g. 100 to 250 gives 150,
                // while tasks keep the duration summed by AccumulateActiveTime. The return value
                // tells whether the record was already written.
                if (PaObjectType.Task != dbTypeConverter.DbType2PaType(m_key.OBJECT_TYPE))
                {
                    m_data.DURATION = m_data.END_TIME - m_key.START_TIME;
                }
                return bInDB;
            }

            public void SetName(IStringHandle name)
            {
                bDirty = true;
                m_data.NAME = name.GetInternalHandle();
            }

            private void putInDB()
            {
                // The first call Puts the record; later calls Update it only if a setter changed
                // something, so repeated Dispose calls cost nothing.
                if (bInDB)
                {
                    if (bDirty)
                    {
                        m_btree.Update(m_key, m_data);
                    }
                }
                else
                {
                    m_btree.Put(m_key, m_data);
                    bInDB = true;
                }
                bDirty = false;
            }

            public key_DB_ID_PARSE GetParseID()
            {
                return m_data.PARSE_ID;
            }

            public ulong GetBeginTime()
            {
                return m_key.START_TIME;
            }

            public ulong GetEndTime()
            {
                return m_data.END_TIME;
            }

            public byte GetDepth() { return m_key.SUBTASK_DEPTH; }

            public void SetMetaData(MetaDataType type, object value)
            {
                switch (type)
                {
                    case MetaDataType.Color:
                        // The color is kept on the object only; nothing here writes it to the
                        // detail record.
                        if (value is UInt32) { m_color = (UInt32)value; }
                        else { BreakError(); }
                        break;
                    case MetaDataType.Frequency:
                    case MetaDataType.Version:
                    case MetaDataType.Jitter:
                    case MetaDataType.CaptureDate:
                    case MetaDataType.MasterPID:
                        {
                            // These fields are refused on detail objects, so the error is logged
                            // before throwing.
                            m_db.m_Logger.Error(string.Format("error - trying to set metadata.{0} field on a detail object, which lacks this field", type.ToString()));
                            BreakError();
                        }
                        break;
                    case MetaDataType.CallStack:
                    case MetaDataType.FunctionPointer:
                    case MetaDataType.Message:
                        BreakError();
                        break;
                    default:
                        BreakError();
                        break;
                }
            }

            private void SetParameterCommon<T>(IStringHandle name, T value)
            {
                SpecialProcessingInfo info;
                CheckMetadataForSpecialProcessing(m_db, name, value, out info);

                if (!info.paramShouldBeRemoved)
                {
                    if (info.paramNameShouldBeChanged) name = info.newParamName;
                    m_db.CommonSetParam(name, value, m_data.PARSE_ID);
                }
                // Unlike summary objects, detail objects apply a task name change, e.g. a name
                // built from a perf tag and DMA type pair; the rename happens after the parameter
                // is handled.
                if (info.taskNameShouldBeChanged) SetName(info.newTaskName);
            }

            public void SetParameter<T>(IStringHandle name, T value)
            {
                this.SetParameterCommon(name, value);
            }

            public void SetParameter(MetaDataType type, IStringHandle name, object value)
            {
                SpecialProcessingInfo info;
                CheckMetadataForSpecialProcessing(m_db, name, value, out info);

                if (!info.paramShouldBeRemoved)
                {
                    if (info.paramNameShouldBeChanged) name = info.newParamName;
                    // Same processing as the generic overload, but the metadata type is passed on
                    // to DBMain.
                    m_db.CommonSetParam(type, name, value, m_data.PARSE_ID);
                }
                if (info.taskNameShouldBeChanged) SetName(info.newTaskName);
            }

            public void SetRelation(byte type, key_DB_ID_PARSE rhsParseId)
            {
                m_db.CommonSetRelation(m_data.PARSE_ID, type, rhsParseId);
            }
            #endregion
        }

        /// <summary>
        /// Module info record: a SourceFile summary object on track 0 of its group, never reopened
        /// from storage.
        /// </summary>
        class privateModuleInfo : privatePaObject
        {
            #region constructor
            public privateModuleInfo(DBMain db, IStringHandle name, UInt64 stamp, byte pid8) : base(db, name, stamp, PaObjectType.SourceFile, pid8, 0) { }
            #endregion
        }

        /// <summary>
        /// Time domain record on track 0 of its group; bStored lets GetTimeDomain reopen a saved
        /// one.
        /// </summary>
        class privateTimeDomain : privatePaObject, IPaObject
        {
            #region constructor
            public privateTimeDomain(DBMain db, IStringHandle name, UInt64 stamp, byte pid8, bool bStored = false) : base(db, name, stamp, PaObjectType.TimeDomain, pid8, 0, bStored) { }
            #endregion
        }
    }
}
