namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Values start at 100 and count up by one, so NO_SMARTA_PLUS is 105; inserting a member
    /// renumbers all later ones.
    /// </summary>
    internal enum DzDBErrMsgType
    {
        CONNECTEDFAIL = 100,
        NOTEXISTSERVERROOT,
        DBDATATYPEERROR,
        CONNECTEDTIMEOUT,
        SERVER_KILL_FAIL,
        NO_SMARTA_PLUS,
        DZDB_PROVIDER_ERROR,
        // The same messages under the names the connection and server-info code use.
        CONNECTION_FAIL = CONNECTEDFAIL,
        SERVERKILLFAIL = SERVER_KILL_FAIL
    }
}
