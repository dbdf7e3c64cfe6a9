/*
 * Supplies a fixed SQL query text that selects TY_GB from FTS_ENVIRON, filtered by CD_ENV and
 * TY_GR.
 */
namespace Melralia.SPlus.Dev3.Business.Manual
{
    class Queries
    {

        public static string 은행코드가져오기()
        {
            return @"
                SELECT TY_GB 
                FROM FTS_ENVIRON 
                WHERE CD_ENV = 1004 
                AND TY_GR = 'FS'
                ";

        }
    }
}
