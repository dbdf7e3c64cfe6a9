/*
 * Integer result codes numbered consecutively in declared order, with no member at zero.
 */
namespace Melralia.DBMS.Provider
{
    internal enum DzDBResultCode
    {
        /// <summary>
        /// Starting at 1 makes DzDb_INTERNAL 2 and DzDb_WARNING 28, so inserting or reordering
        /// members shifts every later value.
        /// </summary>
        DzDb_ERROR = 1,
        DzDb_INTERNAL,
        DzDb_PERM,
        DzDb_ABORT,
        DzDb_BUSY,
        DzDb_LOCKED,
        DzDb_NOMEM,
        DzDb_READONLY,
        DzDb_INTERRUPT,
        DzDb_IOERR,
        DzDb_CORRUPT,
        DzDb_NOTFOUND,
        DzDb_FULL,
        DzDb_CANTOPEN,
        DzDb_PROTOCOL,
        DzDb_EMPTY,
        DzDb_SCHEMA,
        DzDb_TOOBIG,
        DzDb_CONSTRAINT,
        DzDb_MISMATCH,
        DzDb_MISUSE,
        DzDb_NOLFS,
        DzDb_AUTH,
        DzDb_FORMAT,
        DzDb_RANGE,
        DzDb_NOTADB,
        DzDb_NOTICE,
        DzDb_WARNING
    }
}
