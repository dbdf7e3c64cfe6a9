using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Melralia.Interface.Business;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
    /// <summary>
    /// 출력물 하나의 자료: 전체 배치 안의 순번(Index), 이름, 정의서 경로, 매개변수와 표들.
    /// </summary>
    public interface IReportDataInfo
    {
        int Index { get; set; }
        string Name { get; set; }
        string Path { get; set; }
        IDictionary<string, string> Parameters { get; set; }
        IDictionary<string, DataTable> DataTables { get; set; }
        IDictionary<string, Collection<DataTable>> OverlapNameDataTables { get; set; }
    }

    /// <summary>출력물의 자료를 읽어 ReportDataInfo에 채우는 개체</summary>
    public interface IReportDataInfoLoader
    {
        IReportDataInfo ReportDataInfo { get; set; }

        bool Load(IWorkspaceContext wc, int index);
    }
}
