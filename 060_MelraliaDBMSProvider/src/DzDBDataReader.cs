#define TRACE
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Melralia DB용 IDataReader Implementation
    /// </summary>
    public class DzDBDataReader : System.Data.Common.DbDataReader
    {
        /// <summary>
        /// NULL 구분자
        /// </summary>
        internal const string NULLSEPARATOR = "\null";

        /// <summary>
        /// 정수형 
        /// </summary>
        private const string INTEGER = "I";

        /// <summary>
        /// 정수형 
        /// </summary>
        private const string DECIMAL = "D";

        /// <summary>
        /// 문자형 
        /// </summary>
        private const string TEXT = "T";

        /// <summary>
        /// 문자형 
        /// </summary>
        private const string BLOB = "B";

        /// <summary>
        /// 실수형
        /// </summary>
        private const string FLOAT = "F";

        /// <summary>
        /// 실수형
        /// </summary>
        private const string REAL = "R";

        /// <summary>
        /// NULL
        /// </summary>
        private const string NULL = "N";

        /// <summary>
        /// DotNet System Type : Int64
        /// </summary>
        private const string DzINT = "Int64";

        /// <summary>
        /// DotNet System Type : String
        /// </summary>
        private const string DzTEXT = "String";

        /// <summary>
        /// DotNet System Type : Byte[]
        /// </summary>
        private const string DzBLOB = "Byte[]";
        
        /// <summary>
        /// DotNet System Type : Decimal
        /// </summary>
        private const string DzREAL = "Decimal";

        /// <summary>
        /// 명령 실행 속성
        /// </summary>
        private CommandBehavior _cmdBehavior;

        private int _depth;

        /// <summary>
        /// 응답 결과 컬럼 개수
        /// </summary>
        private int _fieldCount;

        private bool _hasRows;

        private int _recordsAffected;

        /// <summary>
        /// 질의 테이블 개수
        /// </summary>
        private int _tblCnt;

        /// <summary>
        /// 현재 질의 테이블 
        /// </summary>
        private int _curTbl;

        /// <summary>
        /// 응답 받은 전체 레코드 개수 
        /// </summary>
        private int _rowCnt;

        /// <summary>
        /// 현재 레코드
        /// </summary>
        private int _curRow;

        /// <summary>
        /// 질의 테이블 명 정보
        /// </summary>
        private string _tableName;
                 
        /// <summary>
        /// 질의 테이블 개수만큼 테이블 명 리스트
        /// </summary>
        private string[] _tableList;

        /// <summary>
        /// 질의 결과
        /// </summary>
        private string[] _resList;

        /// <summary>
        /// 타입 정보 리스트 
        /// </summary>
        private string[] _colTypeList;

        /// <summary>
        /// 컬럼 정보 리스트 
        /// </summary>
        private string[] _colList;

        /// <summary>
        /// 데이터 리스트 
        /// </summary>
        private string[] _curDataList;

        /// <summary>
        /// 사용자 정의 타입<br/>
        /// </summary>
        /// <remarks>
        /// 사용자 정의 타입이 있을 경우 반환 되는 값은 사용자 정의 타입<br/>
        /// Key  : 컬럼명<br/>
        /// Item : Type ( Int32, Boolean, String, DateTime, Char ...)<br/>
        /// </remarks>
        private Dictionary<string, Type> _columnAffinity;

        /// <summary>
        /// Initializes a new instance of the DzDBDataReader class.
        /// </summary>
        public DzDBDataReader()
            : base()
        {
            // Row 0 of the result text holds the column types and row 1 the column names, so
            // starting here makes the first Read() land on row 2, the first data row.
            _curRow = 1;
            _columnAffinity = null;
            // The map starts empty but not null; Close() sets it to null, which makes DotNetType
            // skip the user-defined types.
            _columnAffinity = new Dictionary<string, Type>();
        }

        private string[] TableList
        {
            set
            {
                _tableList = value;

                // For an empty array the old table count is kept.
                if (_tableList.Length > 0)
                {
                    _tblCnt = _tableList.Length;
                }
            }
        }

        internal string[] ResList
        {
            set
            {
                _resList = value;

                if (_resList.Length > 0)
                {
                    // This reads two header lines, so the result text must hold at least two rows;
                    // a one-row result throws IndexOutOfRangeException here.
                    _colTypeList = DzDBTokenizer.ColSplit(_resList[0]);
                    _colList = DzDBTokenizer.ColSplit(_resList[1]);

                    // Each row is taken to end with a column separator, so the split gives one
                    // empty trailing entry; for "a\bb\b", ColSplit gives three parts and the field
                    // count is 2.
                    _fieldCount = _colList.Length - 1;

                    if (_resList.Length > 1)
                    {
                        // _rowCnt is the index of the last row, not the number of rows: ten lines
                        // give 9. Read() stops when _curRow reaches it, so the last line is never
                        // returned as data.
                        _rowCnt = _resList.Length - 1;

                        _hasRows = RowCount > 0;
                    }
                }
            }
        }

        /// <summary>
        /// 질의 테이블 명 정보
        /// </summary>
        private string TableName
        {
            get
            {
                return _tableName;
            }
        }

        /// <summary>
        /// 컬럼 타입 리스트
        /// </summary>
        internal string[] ColumnsTypeList
        {
            get
            {
                return _colTypeList;
            }
        }

        /// <summary>
        /// 컬럼명 리스트
        /// </summary>
        internal string[] ColumnsList
        {
            get
            {
                return _colList;
            }
        }

        /// <summary>
        /// UpadateData 컬럼 정보를 제외한 RowCount처리
        /// </summary>
        internal int RowCount
        {
            get
            {
                // This takes off the two header rows from _rowCnt. With ten lines, _rowCnt is 9
                // and this returns 7, while Read() returns rows 2 to 8, which is also 7 rows.
                return _rowCnt - 2;
            }
        }

        /// <summary>
        /// 사용자 정의 타입
        /// </summary>
        public Dictionary<string, Type> ColumnAffinity
        {
            get
            {
                return _columnAffinity;
            }
            set
            {
                _columnAffinity = value;
            }
        }

        /// <summary>
        /// Gets the depth.
        /// </summary>
        public override int Depth
        {
            get { return _depth; }
        }

        /// <summary>
        /// 전체 컬럼 개수
        /// </summary>
        public override int FieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has rows.
        /// </summary>
        public override bool HasRows
        {
            get { return _hasRows; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is closed.
        /// </summary>
        public override bool IsClosed
        {
            // This reports closed once the result list is gone, as after Close().
            get { return _resList == null; }
        }

        /// <summary>
        /// Gets the <see cref="System.Object"/> with the specified index.
        /// </summary>
        public override object this[int index]
        {
            get
            {
                return GetValue(index);
            }
        }

        /// <summary>
        /// Gets the <see cref="System.Object"/> with the specified name.
        /// </summary>
        public override object this[string name]
        {
            get
            {
                if (null == name)
                {
                    throw new DzDBException(1, "[SDB] Name이 NULL 값입니다.");
                }

                // The lookup ignores case, so "name" and "NAME" find the same column.
                int index = GetOrdinal(name);

                if (index < 0)
                {
                    throw new DzDBException(1, "[SDB] Index 범위를 벗어났습니다.");
                }

                return GetValue(index);
            }
        }

        /// <summary>
        /// 영향을 받은 레코드 개수
        /// </summary>
        /// <remarks>현재 미구현 사항</remarks>
        public override int RecordsAffected
        {
            get { return _recordsAffected; }
        }

        /// <summary>
        /// 데이터 리더를 닫는다.
        /// </summary>
        public override void Close()
        {
            // Every field is reset to zero or null. Afterwards any Get, Read or GetOrdinal call
            // throws NullReferenceException, because the lists it uses are null.
            _depth = 0;
            _rowCnt = 0;
            _fieldCount = 0;
            _hasRows = false;
            _recordsAffected = 0;
            _curRow = 0;

            _resList = null;

            _colList = null;
            _curDataList = null;
            _tableList = null;
            _tblCnt = 0;
            _curTbl = 0;

            _columnAffinity = null;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Boolean 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Boolean 값</returns>
        public override bool GetBoolean(int ordinal)
        {
            try
            {
                return Convert.ToBoolean(_curDataList[ordinal]);
            }
            catch
            {
                // Both the column name and the raw text go into the error. The same
                // conversion-failure pattern is used by each typed getter below.
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Byte 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Byte 값</returns>
        public override byte GetByte(int ordinal)
        {
            try
            {
                return Convert.ToByte(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Byte 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <param name="dataOffset">데이터 Offset</param>
        /// <param name="buffer">복사될 버퍼</param>
        /// <param name="bufferOffset">복사될 버퍼의 index.</param>
        /// <param name="length">최대 복사 길이</param>
        /// <returns>읽혀져 임시버퍼에 쓰여진 Byte의 개수</returns>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return 0;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Char 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Char 값</returns>
        public override char GetChar(int ordinal)
        {
            try
            {
                return Convert.ToChar(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Char 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <param name="dataOffset">데이터 Offset</param>
        /// <param name="buffer">복사될 버퍼</param>
        /// <param name="bufferOffset">복사될 버퍼의 index.</param>
        /// <param name="length">최대 복사 길이</param>
        /// <returns>읽혀져 임시버퍼에 쓰여진 Byte의 개수</returns>
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return 0;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 DateTime 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>DateTime 값</returns>
        public override DateTime GetDateTime(int ordinal)
        {
            try
            {
                return Convert.ToDateTime(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Decimal 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Decimal 값</returns>
        public override decimal GetDecimal(int ordinal)
        {
            try
            {
                // Only a sign, a decimal point and an exponent are accepted; thousands separators
                // and surrounding whitespace make the parse fail. The invariant culture decides
                // which character is the decimal point.
                return Decimal.Parse(_curDataList[ordinal], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Double 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Double 값</returns>
        public override double GetDouble(int ordinal)
        {
            try
            {
                return Convert.ToDouble(_curDataList[ordinal], CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Float 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Float 값</returns>
        public override float GetFloat(int ordinal)
        {
            try
            {
                return Convert.ToSingle(_curDataList[ordinal], CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Int16 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Int16 값</returns>
        public override short GetInt16(int ordinal)
        {
            try
            {
                return Convert.ToInt16(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Int32 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Int32 값</returns>
        public override int GetInt32(int ordinal)
        {
            try
            {
                return Convert.ToInt32(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Int64 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Int64 값</returns>
        public override long GetInt64(int ordinal)
        {
            try
            {
                return Convert.ToInt64(_curDataList[ordinal]);
            }
            catch
            {
                throw new DzDBException(DzDBErrMsgType.DBDATATYPEERROR, _colList[ordinal], _curDataList[ordinal]);
            }
        }

        /// <summary>
        /// 지정된 컬럼 번호의 String 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>String 값</returns>
        public override string GetString(int ordinal)
        {
            // The raw text is returned as is. A null column comes back as the NULLSEPARATOR
            // marker, not as null, so call IsDBNull first.
            return _curDataList[ordinal];
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Object 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Object 값</returns>
        public override object GetValue(int ordinal)
        {
            object val = GetValueEx(ordinal);

            return val;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 컬럼 값을 얻는다.
        /// </summary>
        /// <param name="values">컬럼 값</param>
        /// <returns>컬럼 개수</returns>
        public override int GetValues(object[] values)
        {
            return 0;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 컬럼 명을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>컬럼 명</returns>
        public override string GetName(int ordinal)
        {
            // The name is always returned in upper case, whatever case the server sent.
            return _colList[ordinal].ToUpper();
        }

        /// <summary>
        /// 지정된 컬럼 명의 컬럼 번호를 얻는다.
        /// </summary>
        /// <param name="name">컬럼 명</param>
        /// <returns>컬럼 번호</returns>
        public override int GetOrdinal(string name)
        {
            int ordinal = -1;

            // The loop does not stop at the first match, so with duplicate names the last one
            // wins. The range includes the empty trailing entry, and -1 means the name was not
            // found.
            for (int i = 0; i < _colList.Length; i++)
            {
                if (_colList[i].ToUpper() == name.ToUpper())
                    ordinal = i;
            }

            return ordinal;
        }

        /// <summary>
        /// 지정된 컬럼 번호의 Guid 값을 얻는다.
        /// </summary>
        /// <param name="ordinal">컬럼 번호</param>
        /// <returns>Guid 값</returns>
        public override Guid GetGuid(int ordinal)
        {
            return Guid.Empty;
        }

        /// <summary>
        /// 지정 컬럼의 .NET 타입을 STRING 형태로 얻는다.
        /// </summary>
        /// <param name="ordinal">ordinal</param>
        /// <returns>컬럼이 갖는 .NET 타입</returns>
        public override Type GetFieldType(int ordinal)
        {
            return DotNetType(_colList[ordinal], _colTypeList[ordinal]);
        }

        /// <summary>
        /// 지정 컬럼의 .NET 타입을 STRING 형태로 얻는다.
        /// </summary>
        /// <param name="ordinal">ordinal</param>
        /// <returns>컬럼이 갖는 .NET 타입</returns>
        public override string GetDataTypeName(int ordinal)
        {
            return DotNetType(_colList[ordinal], _colTypeList[ordinal]).ToString();
        }

        /// <summary>
        /// 스키마 정보를 갖고 있는 DataTable을 리턴한다.
        /// </summary>
        /// <returns>스키마 정보를 갖고 있는 DataTable</returns>
        public override DataTable GetSchemaTable()
        {
            return null;
        }

        /// <summary>
        /// 지정 컬럼의 값이 NULL값인지 확인한다.
        /// </summary>
        /// <param name="ordinal">ordinal</param>
        /// <returns>지정 컬럼의 값이 NULL값인지 여부를 리턴한다.</returns>
        public override bool IsDBNull(int ordinal)
        {
            // An ordinal past the end of the split row counts as null, not as an error.
            if (_curDataList.Length <= ordinal)
                return true;
            // This is an ordinary string compare against the "\null" text, which in C# is a
            // backslash-escaped newline followed by "ull"; it is not a database NULL.
            if (_curDataList[ordinal] == NULLSEPARATOR)
                return true;

            return false;
        }

        /// <summary>
        /// Reader에서 다중결과의 하나의 결과 집합에서 다른 결과 집합으로 넘어간다.
        /// </summary>
        /// <returns>다음 결과 집합이 있을 경우 true를 반환하고 그렇지 않을 경우 false를 반환</returns>
        public override bool NextResult()
        {
            return false;
        }

        /// <summary>
        /// DataReader를 다음 결과 집합을 읽는다.
        /// </summary>
        /// <returns> 다음 레코드가 있는지 여부 반환 </returns>
        public override bool Read()
        {
            _curRow++;

            // Reaching the last index ends the read and resets _curRow to 0. Calling Read() again
            // after that starts over from row 1, the column-name row.
            if (_curRow == _rowCnt)
            {
                _curRow = 0;

                return false;
            }
            else
            {
                _curDataList = DzDBTokenizer.ColSplit(_resList[_curRow]);

                // Every data row must split into the same number of parts as the column-name row,
                // including the trailing empty one.
                if (_fieldCount != _curDataList.Length - 1)
                    throw new DzDBException(1, "[SDB] 스키마와 데이터의 컬럼 수가 일치하지 않습니다.");

                return true;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by DzDBDataReader and optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>To release both managed and unmanaged resources</description>
        ///     </item>
        ///     <item>
        ///         <term>false</term>
        ///         <description>To releases only unmanaged resources</description>
        ///     </item>
        /// </list>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(true);

            try
            {
                Close();
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Provides the <see cref="System.Collections.IEnumerator"/> for this <see cref="DzDBDataReader"/>
        /// </summary>
        /// <returns><see cref="System.Collections.IEnumerator"/> for this <see cref="DzDBDataReader"/></returns>
        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this, IsCommandBehavior(CommandBehavior.CloseConnection));
        }

        /// <summary>
        /// Indicates specified System.Data.CommandBehavior property.
        /// </summary>
        /// <param name="behavior">The System.Data.CommandBehavior value to compare with the value of command behavior property.</param>
        /// <returns><see cref="System.boolean"/> True if they are same or False if they are not same</returns>
        private bool IsCommandBehavior(CommandBehavior behavior) 
        {
            // The test is true only when every flag in behavior is set. _cmdBehavior is never
            // assigned here, so it stays at its default of zero.
            return (behavior & _cmdBehavior) == behavior;
        }

        /// <summary>
        /// Creates a schema table representing the data about the column.
        /// </summary>
        /// <returns>A <see cref="DataTable"/> that describes the column metadata.</returns>
        /// <exception cref="DzDBException">If there is no column type or column name information.</exception>
        public DataTable CreateTable(string tableName)
        {
            if (_colTypeList == null || _colList.Length==0)
            {
                throw new DzDBException(1, "[SDB] 컬럼타입 정보가 없습니다.");
            }

            if (_colList == null || _colList.Length == 0)
            {
                throw new DzDBException(1, "[SDB] 컬럼명 정보가 없습니다.");
            }

            DataTable schemaTable = new DataTable(tableName);
            Type     type         = null;

            string name = string.Empty;

            // Only _fieldCount columns are added, so the empty trailing entry from the split never
            // becomes a column.
            for (int i = 0; i < _fieldCount; i++)
            {
                // A "table.column" name becomes just "column", so two tables with the same column
                // name give a duplicate DataColumn name, and Columns.Add throws.
                name = MakeColName(_colList[i]);
                type = DotNetType(_colList[i], _colTypeList[i]);

                DataColumn column = new DataColumn(name, type);
                schemaTable.Columns.Add(column);
            }

            return schemaTable;
        }

        /// <summary>
        /// Add column to DataTable
        /// </summary>
        /// <param name="shemaTable"></param>
        internal void CreateTable(DataTable shemaTable)
        {
            if (_colTypeList == null || _colList.Length == 0)
            {
                throw new DzDBException(1, "[SDB] 컬럼타입 정보가 없습니다.");
            }

            if (_colList == null || _colList.Length == 0)
            {
                throw new DzDBException(1, "[SDB] 컬럼명 정보가 없습니다.");
            }

            Type   type = null;
            string name = string.Empty;

            for (int i = 0; i < _fieldCount; i++)
            {
                name = MakeColName(_colList[i]);
                type = DotNetType(_colList[i], _colTypeList[i]);

                DataColumn column = new DataColumn(name, type);
                shemaTable.Columns.Add(column);
            }
        }

        /// <summary>
        /// "테이블.컬럼" 형태의 컬럼명에서 컬럼명만 얻는다.
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        private string MakeColName(string colName) 
        {
            // A name with more than one dot is kept whole.
            if (colName.Contains("."))
            {
                string[] nameList = DzDBTokenizer.ColNameSplit(colName);

                if (nameList.Length == 2)
                {
                    return nameList[1];
                }
                else
                {
                    return colName;
                }                        
            }
            else
            {
                return colName;
            }
        }

        /// <summary>
        /// DzDB Column Type에 DotNet Type을 리턴한다.
        /// </summary>
        /// <param name="type">컬럼 타입</param>
        /// <returns>DotNet 형식의 Type</returns>
        private Type DotNetType(string colName, string type)
        {
            if (_columnAffinity != null)
            {
                // With more user-defined types than columns this throws on every type lookup,
                // including lookups for columns that are not in the map.
                if (_columnAffinity.Count > _fieldCount)
                    throw new DzDBException(1, "[SDB] 사용자 정의 컬럼 타입 수는 컬럼 수 보다 클 수 없습니다.");

                // Keys are matched against the column name as sent, case-sensitive, with no table
                // prefix removed. A match overrides the server's type code.
                if (_columnAffinity.ContainsKey(colName))
                    return _columnAffinity[colName];
            }

            switch (type.ToUpper())
            {
                // The server type code is compared in upper case, and any unknown code falls back
                // to String.
                case INTEGER:
                    return typeof(Int64);
                // The "D" code maps to Int64 and the "F" code to Decimal, so values of these types
                // are read through GetInt64 and GetDecimal.
                case DECIMAL:
                    return typeof(Int64);
                case TEXT:
                    return typeof(String);
                case BLOB:
                    return typeof(Byte[]);
                case FLOAT:
                    return typeof(Decimal);
                case REAL:
                    return typeof(Decimal);
                case NULL:
                    return typeof(Object);
                default:
                    return typeof(String);
            }
        }

        /// <summary>
        /// Gets the value indicating the object.
        /// </summary>
        /// <param name="ordinal">The ordinal value to return.</param>
        /// <returns>The object indicated by Melralia DBMS-system-privilege mode.</returns>
        /// <exception cref="DzDBException">If ColumnType is invalided.</exception>
        internal object GetValueEx(int ordinal)
        {
            Type  dtnType  = DotNetType(_colList[ordinal], _colTypeList[ordinal]);

            // The switch uses Type.Name, so a user-defined type such as Int32 or DateTime matches
            // no case and comes back as the raw string. A DataColumn of that type then converts
            // the string when the value is stored.
            switch (dtnType.Name)
            {
                case DzINT:
                    return IsDBNull(ordinal) ? (object)DBNull.Value : GetInt64(ordinal);
                case DzTEXT:
                    return GetString(ordinal);
                case DzBLOB:
                    return GetImgBytes(ordinal);
                case DzREAL:
                    return IsDBNull(ordinal) ? (object)DBNull.Value : GetDecimal(ordinal);
                default:
                    return GetString(ordinal);
            }
        }

        /// <summary>
        /// Converting base64 image string to byte array.
        /// </summary>
        /// <param name="ordinal">column ordinal.</param>
        /// <returns>Byte array has converted image data.</returns>
        private byte[] GetImgBytes(int ordinal)
        {
            string hex = _curDataList[ordinal];
            // The column text must be Base64; any other text throws FormatException.
            return Convert.FromBase64String(hex);
        }
    }
}
