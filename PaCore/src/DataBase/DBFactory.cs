/*
 * Creates a DBMain by forwarding every argument, including the out flag bDbIsEmpty, to its
 * constructor.
 */
using System;

namespace PaCore.DataBase
{
    public class DBFactory
    {
        public static DBMain openDatabase(string dbFullFileName, UInt64 dbDate, out bool bDbIsEmpty, bool IgnoreAnyExistingDb, PaCore.Logging.LoggingEngine.ILogger in_Logger)
        {
            return new DBMain(dbFullFileName, dbDate, out bDbIsEmpty, IgnoreAnyExistingDb, in_Logger);
        }
    }
}
