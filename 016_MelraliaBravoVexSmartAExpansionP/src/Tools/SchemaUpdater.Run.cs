using System;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Tools
{
    /// <summary>
    /// 데이터 파일 종류별 스키마 갱신: 넘겨받은 SQL 문(args)을 차례로 그 파일(fuzzy, fuzzy1 ~ fuzzy4, fuzzyb)에 실행합니다.
    /// </summary>
    public partial class SchemaUpdater
    {
        public void RunFuzzy(params object[] args) { Run(DatabaseTypeExEnum.마스터, args); }
        public void RunFuzzy1(params object[] args) { Run(DatabaseTypeExEnum.회사, args); }
        public void RunFuzzy2(params object[] args) { Run(DatabaseTypeExEnum.기수, args); }
        public void RunFuzzy3(params object[] args) { Run(DatabaseTypeExEnum.년도, args); }
        public void RunFuzzy3_종교인(params object[] args) { Run(DatabaseTypeExEnum.년도, args); }
        public void RunFuzzy4(params object[] args) { Run(DatabaseTypeExEnum.법인, args); }
        public void RunFuzzyB(params object[] args) { Run(DatabaseTypeExEnum.법인마스터, args); }

        private void Run(DatabaseTypeExEnum target, object[] statements)
        {
            foreach (object statement in statements ?? new object[0])
            {
                string sql = Convert.ToString(statement);
                if (string.IsNullOrWhiteSpace(sql)) continue;
                WriteLine(target + ": " + sql);
                ExecuteNonQueryCommand(WorkspaceContext, target, sql, null);
            }
        }
    }
}
