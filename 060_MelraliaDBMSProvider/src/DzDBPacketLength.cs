/*
 * Members get implicit values in declared order, from USERID as 0 to UDFLIST as 5.
 */
namespace Melralia.DBMS.Provider
{
    internal enum DzDBPacketLength
    {
        USERID,
        USERPWD,
        ENGNAME,
        DBPATH,
        CONNAME,
        UDFLIST
    }
}
