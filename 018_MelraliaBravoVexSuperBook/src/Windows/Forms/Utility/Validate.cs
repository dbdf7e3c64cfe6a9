using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.Interface.Data;

namespace Melralia.BravoVex.Windows.Forms.Utility
{
    /// <summary>조회 결과를 쓸 수 있는지(결과, DataSet, 첫 표가 있는지) 봅니다.</summary>
    public static class Validate
    {
        public static bool IsSafeDataResult(IDataResult dataResult)
        {
            return Validator.IsSafeDataResult(dataResult, ValidateType.DataTable);
        }
    }
}
