namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Error codes of the client library's transport, in the client range that starts at 100:
    /// CONNSOCKET is the lost or refused link (the 100 the connection code retries on),
    /// INITSOCKET and EXCUTEQUERY the busy or locked conditions that surface as DzDBLockException.
    /// </summary>
    internal enum DzDBErrorCode
    {
        CONNSOCKET = 100,
        INITSOCKET = 101,
        EXCUTEQUERY = 102
    }
}
