/*
 * Two explicit values, 1 and 2, and zero is not a defined member.
 */
namespace Melralia.DBMS.Provider
{
    public enum DzDbLock
    {
        LOG_WAIT = 1,
        LOG_REMOVE = 2
    }
}
