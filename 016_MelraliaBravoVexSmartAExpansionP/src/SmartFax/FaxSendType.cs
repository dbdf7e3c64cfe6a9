namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// The "SendType" a fax request carries to the batch send dialog, which compares its text with
    /// "1" (any other value is the common send).
    /// </summary>
    public static class FaxSendType
    {
        public const int Common = 0;
    }
}
