namespace Melralia.Framework.Win32
{
    /// <summary>
    /// Edit-control messages.
    /// </summary>
    public enum EditMessages
    {
        EM_GETLINECOUNT = 0x00BA,
        EM_LINEFROMCHAR = 0x00C9
    }
}
