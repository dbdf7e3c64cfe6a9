/*
 * Loads spreadsheet data into ADO.NET tables, either from CSV text on the clipboard or from an
 * Excel workbook through OLE DB. The constructor picks a connection-string template from the file
 * extension. Read fills that template with FileName, opens Connection, gets the sheet list from
 * GetSheetNames, fills one DataTable per sheet into ResultSet, and then closes the connection.
 * GetSheetNames depends on Connection already being open, so it only works from inside Read.
 * ReadByClipboard is independent of the connection: it splits the CSV with SplitCsvRecord and
 * ClearSpecialCharacter, infers a type for each column, and copies the data into a typed table.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;


namespace Melralia.Application.ExpansionPack.Data
{
    public class ExcelManager
    {
        string _FileName;
        public string FileName
        {
            set { _FileName = value; }
            get { return _FileName; }
        }

        /// <summary>
        /// Excel 연결 문자열
        /// </summary>
        private string ConnectionString = string.Empty;
        
        /// <summary>
        /// Sheet Name 모음
        /// </summary>
        private string[] SheetNames = null;
        /// <summary>
        /// OLDB 연결
        /// </summary>
        private OleDbConnection Connection = null;
        /// <summary>
        /// ,Read로 읽은 결과
        /// </summary>
        public DataSet ResultSet = null;

        private string fileName = string.Empty;

        /// <summary>
        /// Used only when ReadByClipboard parses dates, so date text is read by Korean conventions
        /// whatever the thread culture is.
        /// </summary>
        IFormatProvider provider = new System.Globalization.CultureInfo("ko-KR", true);

        // Cell내에 여러줄의 문자열이 있을 수 있으므로, IMEX=1를 붙잡아 준다.
        // IMEX에 대한 설명은 http://www.connectionstrings.com/excel 참조.
        // Jet드라이버 업데이트는 http://www.microsoft.com/downloads/details.aspx?FamilyId=7554F536-8C28-4598-9B72-EF94E038C891&displaylang=en
        string CONNECTSTRING_8 = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=""Excel 8.0;HDR=Yes;IMEX=1"";";

        /// <summary>
        /// Template for .xlsx files; HDR=YES makes the first sheet row the column names, and unlike
        /// the 8.0 template it sets no IMEX.
        /// </summary>
        string CONNECTSTRING_12 = @"Provider=Microsoft.ACE.OLEDB.12.0;  Data Source ={0}; Extended Properties =""Excel 12.0 Xml;HDR=YES"";";

        /// <summary>
        /// Chosen once in the constructor, so assigning FileName later with a different extension
        /// keeps the old provider; Read fills {0} with FileName.
        /// </summary>
        string CONNECTSTRING = string.Empty;

        public ExcelManager( string fileName)
        {
            FileName = fileName;
            // The lowercase comparison also matches ".XLSX"; every other extension, including
            // none, gets the Jet 8.0 template.
            if (Path.GetExtension(fileName).ToLower() == ".xlsx")
                CONNECTSTRING = CONNECTSTRING_12;
            else
                CONNECTSTRING = CONNECTSTRING_8;
        }

        /// <summary>
        /// A quote toggles quoted mode and is kept in the field, and commas inside quotes do not
        /// split; `a,"b,c",d` yields a, "b,c" with its quotes, and d. An empty record yields one
        /// empty field, and a trailing comma adds an empty last field.
        /// </summary>
        private static string[] SplitCsvRecord(string record)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            foreach (char c in record)
            {
                if (c == '"')
                    inQuotes = !inQuotes;
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(field.ToString());
                    // Resets the builder so it can be reused for the next field.
                    field.Length = 0;
                    continue;
                }
                field.Append(c);
            }
            // Adds the final field, so the result always has one more entry than the number of
            // unquoted commas.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// Removes every quote, carriage return and question mark in each field, including ones
        /// that are part of real text; the \r is left over because records are split only on \n.
        /// </summary>
        private void ClearSpecialCharacter(ref string[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = items[i].Replace("\"", "");
                items[i] = items[i].Replace("\r", "");
                // 날짜에서 특수형 날짜들 ( ?, ??등의 문자가 보인다.) 처리
                items[i] = items[i].Replace("?", "");
            }
        }

        /// <summary>
        /// 크립보드에 저장된 엑셀 데이터를 가져온다.
        /// </summary>
        /// <returns>크립보드 DB</returns>
        public DataTable ReadByClipboard( )
        {
            // Declared outside the try so the finally block can close it on every exit path.
            StreamReader reader = null;
            try
            {
                IDataObject data = Clipboard.GetDataObject();
                if ( data == null )
                    return null;

                // Returns null when the clipboard holds no CSV format, for example plain text
                // only.
                if ( !data.GetDataPresent( DataFormats.CommaSeparatedValue ))
                    return null;

                // The data for this format is cast to a Stream, and the cast throws if another
                // type comes back; bytes are decoded with the system default code page.
                reader = new StreamReader( (System.IO.Stream)data.GetData(DataFormats.CommaSeparatedValue), Encoding.Default );
                string fileContent = reader.ReadToEnd();
                if ( string.IsNullOrEmpty( fileContent ) )
                    return null;

                // Splitting on \n and dropping empty entries removes blank lines, while the \r at
                // the end of each record is stripped later by ClearSpecialCharacter.
                string[] records = fileContent.Split( new char[]{'\n' }, StringSplitOptions.RemoveEmptyEntries );
                if ( records == null )
                    return null;

                DataTable dt = new DataTable( DateTime.Now.ToString());
                Type[] endItemTypes  = null;
                for ( int i = 0; i < records.Length; i++ )
                {
                    string record = records[i];
                    // A record that is exactly one NUL character is skipped rather than treated as
                    // data.
                    if ( record.ToString() == "\0" ) continue;

                    string[] items = SplitCsvRecord( record );
                    // 특수문자 제거
                    ClearSpecialCharacter( ref items );

                    // The first record supplies the column names; a repeated header text makes
                    // Columns.Add throw.
                    if ( i == 0 )
                    {
                       foreach ( string itemName in items )
                           dt.Columns.Add( itemName );
                    }                
                    else
                    {
                        DataRow iRow = dt.NewRow();

                        // Sized from the first data row's field count and shared by all later
                        // rows.
                        if ( endItemTypes == null )
                            endItemTypes = new Type[items.Length];

                        for (int j = 0; j < items.Length; j++)
                        {
                            try
                            {
                                // The cell is always stored as text here; the conversion below
                                // only probes the type, and its exception sends control to the
                                // date probe.
                                iRow[j] = items[j];
                                // Type inference: the last non-empty value that parses as a
                                // decimal, or failing that as a ko-KR date, sets the column type.
                                // A value matching neither marks the column string, and it
                                // then stays string.
                                if (!string.IsNullOrEmpty(items[j]))
                                {
                                    // Parses with the thread's current culture, while the date
                                    // probe uses ko-KR.
                                    decimal dec = Convert.ToDecimal(items[j]);
                                    if (endItemTypes[j] != typeof(string)) endItemTypes[j] = typeof(decimal);
                                }

                            }
                            catch
                            {
                                if (!string.IsNullOrEmpty(items[j]))
                                {
                                    try
                                    {

                                        DateTime dt2 = Convert.ToDateTime(items[j], provider);
                                        if (endItemTypes[j] != typeof(string)) endItemTypes[j] = typeof(DateTime);
                                    
                                    }
                                    catch
                                    {
                                       // Once a column is marked string it stays that way. For
                                       // example, the values "10", "", "abc", "20" give decimal,
                                       // then no change for the empty value, then string, which
                                       // "20" does not undo.
                                       endItemTypes[j] = typeof(string);
                                    }
                                }

                            }                           
                        }
                        dt.Rows.Add(iRow);
                    }
                }

                // Second pass: builds a table whose columns carry the inferred types and converts
                // every cell into it.
                DataTable dtNew = new DataTable(dt.TableName);

                // Still null when there were no data rows (header only), in which case every
                // column becomes string.
                if (endItemTypes == null)
                    endItemTypes = new Type[dt.Columns.Count];

                for (int i = 0; i < endItemTypes.Length; i++)
                {
                    // A column whose values were all empty has no inferred type and falls back to
                    // string.
                    if (endItemTypes[i] == null) endItemTypes[i] = typeof(string);
                }

                for (int i = 0; i < dt.Columns.Count; i++) 

                    dtNew.Columns.Add(dt.Columns[i].ColumnName, endItemTypes[i]);

                for (int i = 0; i < dt.Rows.Count; i ++)
                {
                    DataRow iRow = dt.Rows[i];
                    DataRow iNewRow = dtNew.NewRow();

                    for (int j = 0; j < dtNew.Columns.Count; j++)
                    {
                        // Unset cells give "" from ToString. Empty date cells become DBNull, while
                        // empty decimal cells become 0, so blanks in numeric columns cannot be
                        // told apart from zero.
                        if (dtNew.Columns[j].DataType == typeof(DateTime))
                            iNewRow[j] = string.IsNullOrEmpty(iRow[j].ToString()) ? (object)DBNull.Value : Convert.ToDateTime(iRow[j].ToString(), provider);

                        else if (dtNew.Columns[j].DataType == typeof(decimal))
                            iNewRow[j] = string.IsNullOrEmpty(iRow[j].ToString()) ? 0 : Convert.ToDecimal(iRow[j].ToString());

                        else
                            iNewRow[j] = iRow[j];
                    }
                    dtNew.Rows.Add(iNewRow);
                }
                return dtNew;
            }
            catch
            {
                // Rethrowing with no operand keeps the original stack trace; the finally block
                // still closes the reader.
                throw;
            }
            finally
            {
                if ( reader != null )
                    reader.Close();
            }
        }

        /// <summary>
        /// Excel을 DataSet으로 변환한다.
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Read()
        {
            // Excel 파일의 Open Database Connectivity (ODBC) 또는 Object Linking and Embedding DataBase (OLE DB) 연결 문자열을 구성합니다. 
            ConnectionString = string.Format(CONNECTSTRING, FileName);            
            // ConnectionString is rebuilt from FileName on every call, so FileName can change
            // between calls but the provider cannot.
            try
            {
                // OLEDB 연결 
                Connection = new OleDbConnection(ConnectionString);

                if (Connection == null)
                    throw new NullReferenceException("Excel 읽기에 실패하였습니다. OLEDB 연결 실패");

                // DB 연결
                Connection.Open();

                // Worksheet 시트명을 확인합니다.
                SheetNames = GetSheetNames();
                // GetSheetNames returns null only when the schema table is null.
                if (SheetNames == null)
                    throw new NullReferenceException("Excel 읽기에 실패하였습니다. OLEDB 연결 실패");

                // 워크시트의 모든 행과 열을 선택합니다.
                foreach (string sheetName in SheetNames)
                {
                    // Each TABLE_NAME from the schema is used as-is inside brackets, so names with
                    // spaces or a trailing $ still form a valid query.
                    string strQuery = "SELECT * FROM [" + sheetName + "]";
                    OleDbCommand oleCommand = new OleDbCommand(strQuery, Connection);
                    OleDbDataAdapter apdater = new OleDbDataAdapter(oleCommand);

                    DataTable dtTable = new DataTable(sheetName);
                    apdater.Fill(dtTable);

                    // DataSet 처리
                    if (ResultSet == null)
                        ResultSet = new DataSet(Path.GetFileNameWithoutExtension(FileName));
                    ResultSet.Tables.Add(dtTable);

                    oleCommand.Dispose();
                    apdater.Dispose();
                    // DataTable.Dispose does not clear rows, so the table stays usable inside
                    // ResultSet.
                    dtTable.Dispose();
                }
                return ResultSet;
            }
            catch ( OleDbException ex )
            {
                // Excel Read에 올바르지 못한 포멧으로 사용할 경우 Exception 처리
                throw ex;
            }
            catch 
            {
                throw;
            }
            finally
            {
                // Always closed and disposed, so the connection cannot be reused after Read
                // returns or throws.
                if (Connection != null)
                {
                    Connection.Close();
                    Connection.Dispose();
                }
            }
        }

        /// <summary>
        /// 워크 시트 명 조회
        /// </summary>
        /// <returns></returns>
        private string[] GetSheetNames()
        {
            DataTable schemaTable = null;
            try
            {
                // 워크 시트 명을 조회 합니다.
                schemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (schemaTable == null)
                    return null;

                // One slot for each schema row, filled in order by the loop below.
                string[] sheetnames = new string[schemaTable.Rows.Count];
                int i = 0;
                foreach (DataRow r in schemaTable.Rows)
                {
                    sheetnames[i] = r["TABLE_NAME"].ToString();
                    i++;
                }
                return sheetnames;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The names have already been copied into strings, so the schema table can be
                // released.
                if (schemaTable != null)
                    schemaTable.Dispose();
            }
        }
    }
}
