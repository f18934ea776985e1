/*
 * Its constructor runs privateDbId's static setup, then dbTypeConverter's.
 */
namespace PaCore.DataBase
{
    internal class DBInit
    {
        public DBInit()
        {
            privateDbId.init();
            dbTypeConverter.init();
        }
    }
}
