namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>엑셀 서식 필드의 종류</summary>
    public enum FieldType
    {
        None,
        Key,
        Required,
        Optional,
    }

    /// <summary>엑셀 서식 필드 값의 검사 형식</summary>
    public enum DataType
    {
        None,
        Amount,
        Number,
        NumberAndAlphabet,
        WithOutSpecialChar,
    }

    /// <summary>값을 채울 방향</summary>
    public enum PadType
    {
        None,
        Left,
        Right,
    }
}
