namespace Melralia.Application.ExpansionPack.Data
{
    /// <summary>DB 공급자 모듈의 종류. 이름이 모듈 DLL 이름(Melralia.Application.ExpansionPack.Data.이름.dll)입니다.</summary>
    public enum ProviderType
    {
        SQLite,
        MySQL,
        SQLServer,
        Oracle,
    }

    /// <summary>DB 공급자 모듈의 기본 개체. ProviderLoader가 접속 문자열과 종류를 넣습니다.</summary>
    public abstract class ProviderBase
    {
        public string ConnectionString { get; set; }

        public ProviderType ProviderType { get; set; }
    }
}
