using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 엔진 공통 도구
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 엔진 어셈블리가 설치된 폴더 (서비스 플러그인 DLL과 설정 파일이 놓이는 곳). 섀도 복사된 경우에도 원래 위치(CodeBase).
        /// </summary>
        public static string StartAssemblyPath()
        {
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        /// <summary>
        /// 테이블을 "컬럼 : 값" 줄들의 문자열로 만든다 (행마다 빈 줄로 구분).
        /// </summary>
        public static string ForamtToString(DataTable table)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[" + table.TableName + "]");
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    sb.AppendLine(column.ColumnName + " : " + row[column]);
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
