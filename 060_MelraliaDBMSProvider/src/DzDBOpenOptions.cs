/*
 * Combinable bit flags: each member is a distinct power of two, and NONE is zero.
 */
using System;


namespace Melralia.DBMS.Provider
{
    [Flags]
    public enum DzDBOpenOptions
    {
        NONE = 0,
        UDF = 1,
        ONLY = 2,
        CREATE = 4,
        LOG_OFF = 8,
        CONINFO = 16
    }
}
