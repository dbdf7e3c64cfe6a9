namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>
    /// Validator의 검사 깊이. 값이 클수록 더 깊이(결과 → DataSet → 테이블 → 칼럼 → 행) 검사합니다.
    /// </summary>
    public enum ValidateType
    {
        None = 0,
        DataResult,
        DataSet,
        DataTable,
        DataColumn,
        DataRow,
        HasData = DataRow,
    }
}
