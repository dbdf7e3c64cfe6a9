using System;
using System.Collections;
using System.Collections.Generic;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// DatabaseHelper.ExecuteQueryCollection이 한 접속에서 차례로 실행하는 쿼리 모음.
    /// 쿼리의 "{n}"는 n번째 값의 매개변수가 된다.
    /// </summary>
    public class DzQueryCollection : IEnumerable<DzQueryCollection.DzQuery>
    {
        /// <summary>
        /// NonQuery는 바뀐 줄 수만 세고, 나머지는 결과 표를 돌려준다.
        /// </summary>
        public enum DzCommandType
        {
            Text,
            SqlText,
            Format,
            Query,
            Select,
            SelectCommand,
            NonQuery,
        }

        public class DzQuery
        {
            public string CommandText { get; set; }
            public object[] Values { get; set; }
            public DzCommandType CommandType { get; set; }
            /// <summary>쿼리 안의 "이름()" 함수(SDB_CONN_NAME, GETDATE, GETUSERIP) 중 클라이언트 값으로 바꿀 것.</summary>
            public string[] ConnKeys { get; set; }
        }

        private readonly List<DzQuery> queries = new List<DzQuery>();

        public int Count
        {
            get { return queries.Count; }
        }

        public DzQuery this[int index]
        {
            get { return queries[index]; }
        }

        public void Add(string commandText, object[] values, DzCommandType commandType)
        {
            queries.Add(new DzQuery { CommandText = commandText, Values = values, CommandType = commandType });
        }

        public void Add(string commandText, object[] values, DzCommandType commandType, string[] connKeys)
        {
            queries.Add(new DzQuery { CommandText = commandText, Values = values, CommandType = commandType, ConnKeys = connKeys });
        }

        public void Clear()
        {
            queries.Clear();
        }

        public IEnumerator<DzQuery> GetEnumerator()
        {
            return queries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return queries.GetEnumerator();
        }
    }
}
