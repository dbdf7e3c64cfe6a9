namespace Melralia.Application.ExpansionPack
{
    public static class Validator
    {
        /// <summary>값이 null도 DBNull도 아니고, 문자열이면 비어 있지 않은지</summary>
        public static bool IsSafeValue(object o)
        {
            return Melralia.BravoVex.SmartA.ExpansionPack.Validator.IsSafeValue(o);
        }
    }
}
