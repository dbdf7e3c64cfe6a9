/*
 * Stores per-user settings and tables as files under a DATA folder beside the executing assembly.
 * Key/value pairs go to .ini files through ConfigurationHelper, and DataTables go to .xml files
 * that carry their schema. Each public method resolves a path and then reads or writes. The Comp
 * variants place files in a folder named by the connection's 회사, and the Work variants add a
 * subfolder below it named by 년도 or 기수. File names join an assembly name, the context's 사용자ID and
 * the caller's name, so different users or assemblies get separate files for the same name. Every
 * path lookup creates the folders along the path, reads included.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Framework.Configuration.Helper;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    public class SydaZaLocalData
    {
        /// <summary>
        /// Supplies the connection (회사, DBType, 년도, 기수) and the 사용자ID used in every path; the
        /// company and work path helpers throw when it is null.
        /// </summary>
        private IWorkspaceContext m_Context = null;
        /// <summary>
        /// The simple name of this type's assembly prefixes file names in the overloads that take
        /// no AssemblyName.
        /// </summary>
        private Type m_ExcuteType = null;

        public SydaZaLocalData(IWorkspaceContext Context, Type t)
        {
            this.m_Context = Context;
            this.m_ExcuteType = t;
        }

        /// <summary>
        /// Writes Value.ToString() under Section/Key in the company-level ini for the construction
        /// type's assembly; Value must not be null, since ToString is called on it directly.
        /// </summary>
        public void WriteIniToComp(string FileName, string Section, string Key, object Value)
        {
            ConfigurationHelper.WriteToIni(GetIniPathByComp(FileName), Section, Key, Value.ToString());
        }

        /// <summary>
        /// Same as the overload above, but the caller supplies the assembly prefix, so settings can
        /// be stored under any assembly name.
        /// </summary>
        public void WriteIniToComp(string AssemblyName, string FileName, string Section, string Key, object Value)
        {
            ConfigurationHelper.WriteToIni(GetIniPathByComp(AssemblyName,FileName), Section, Key, Value.ToString());
        }

        public void WriteIniToWork(string FileName, string Section, string Key, object Value)
        {
            ConfigurationHelper.WriteToIni(GetIniPathByWork(FileName), Section, Key, Value.ToString());
        }

        public void WriteIniToWork(string AssemblyName, string FileName, string Section, string Key, object Value)
        {
            ConfigurationHelper.WriteToIni(GetIniPathByWork(AssemblyName, FileName), Section, Key, Value.ToString());
        }

        /// <summary>
        /// A missing file yields string.Empty rather than an exception; otherwise the result is
        /// whatever ConfigurationHelper.ReadToIni returns for the section and key.
        /// </summary>
        public string ReadIniFromComp(string FileName, string Section, string Key)
        {
            string sReadFilePath = GetIniPathByComp(FileName);

            if (File.Exists(sReadFilePath))
                return ConfigurationHelper.ReadToIni(sReadFilePath, Section, Key);
            else
                return string.Empty;
        }

        public string ReadIniFromComp(string AssemblyName, string FileName, string Section, string Key)
        {
            string sReadFilePath = GetIniPathByComp(AssemblyName, FileName);

            if (File.Exists(sReadFilePath))
                return ConfigurationHelper.ReadToIni(sReadFilePath, Section, Key);
            else
                return string.Empty;
        }

        /// <summary>
        /// Work-level read with the same fallback; the path includes the 년도 or 기수 subfolder, so the
        /// value read changes with the connection.
        /// </summary>
        public string ReadIniFromWork(string FileName, string Section, string Key)
        {
            string sReadFilePath = GetIniPathByWork(FileName);

            if (File.Exists(sReadFilePath))
                return ConfigurationHelper.ReadToIni(sReadFilePath, Section, Key);
            else
                return string.Empty;
        }

        public string ReadIniFromWork(string AssemblyName, string FileName, string Section, string Key)
        {
            string sReadFilePath = GetIniPathByWork(AssemblyName, FileName);

            if (File.Exists(sReadFilePath))
                return ConfigurationHelper.ReadToIni(sReadFilePath, Section, Key);
            else
                return string.Empty;
        }

        /// <summary>
        /// Writes a copy so the ROW_STATE column can be dropped without altering the caller's
        /// table; WriteSchema embeds the column definitions so the ReadTable methods can rebuild
        /// them into an empty DataTable.
        /// </summary>
        public void WriteTableToComp(string FileName, DataTable table)
        {
            DataTable dt = table.Copy();
            if (dt.Columns.Contains("ROW_STATE"))
                dt.Columns.Remove("ROW_STATE");

            // WriteXml to a file path replaces any existing file there.
            dt.WriteXml(GetTablePathByComp(FileName), XmlWriteMode.WriteSchema);
        }

        public void WriteTableToComp(string AssemblyName, string FileName, DataTable table)
        {
            DataTable dt = table.Copy();
            if (dt.Columns.Contains("ROW_STATE"))
                dt.Columns.Remove("ROW_STATE");

            dt.WriteXml(GetTablePathByComp(AssemblyName, FileName), XmlWriteMode.WriteSchema);
        }

        public void WriteTableToWork(string FileName, DataTable table)
        {
            DataTable dt = table.Copy();
            if (dt.Columns.Contains("ROW_STATE"))
                dt.Columns.Remove("ROW_STATE");

            dt.WriteXml(GetTablePathByWork(FileName), XmlWriteMode.WriteSchema);
        }

        public void WriteTableToWork(string AssemblyName, string FileName, DataTable table)
        {
            DataTable dt = table.Copy();
            if (dt.Columns.Contains("ROW_STATE"))
                dt.Columns.Remove("ROW_STATE");

            dt.WriteXml(GetTablePathByWork(AssemblyName, FileName), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Returns null, not an empty table, when no file exists, so callers must check before use;
        /// the loaded table takes its columns from the schema saved by WriteTableToComp.
        /// </summary>
        public DataTable ReadTableFromComp(string FileName)
        {
            string sReadFilePath = GetTablePathByComp(FileName);

            if (File.Exists(sReadFilePath))
            {
                DataTable dt = new DataTable();
                dt.ReadXml(sReadFilePath);
                return dt;
            }
            else
                return null;
        }

        public DataTable ReadTableFromComp(string AssemblyName, string FileName)
        {
            string sReadFilePath = GetTablePathByComp(AssemblyName, FileName);

            if (File.Exists(sReadFilePath))
            {
                DataTable dt = new DataTable();
                dt.ReadXml(sReadFilePath);
                return dt;
            }
            else
                return null;
        }

        public DataTable ReadTableFromWork(string FileName)
        {
            string sReadFilePath = GetTablePathByWork(FileName);

            if (File.Exists(sReadFilePath))
            {
                DataTable dt = new DataTable();
                dt.ReadXml(sReadFilePath);
                return dt;
            }
            else
                return null;
        }

        public DataTable ReadTableFromWork(string AssemblyName, string FileName)
        {
            string sReadFilePath = GetTablePathByWork(AssemblyName, FileName);

            if (File.Exists(sReadFilePath))
            {
                DataTable dt = new DataTable();
                dt.ReadXml(sReadFilePath);
                return dt;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds the DATA folder path inside the folder of the assembly holding this class and
        /// creates the folder if needed; for example, an assembly in folder App gives App\DATA\
        /// with a trailing separator.
        /// </summary>
        private string GetRootPath()
        {
            
            Assembly AssemblyExe = Assembly.GetExecutingAssembly();

            string sRootPath = Path.Combine(Path.GetDirectoryName(AssemblyExe.Location), "DATA") + Path.DirectorySeparatorChar;

            if (!Directory.Exists(sRootPath))
                Directory.CreateDirectory(sRootPath);

            return sRootPath;
        }

        private string GetCompanyPath()
        {
            // Paths need the connection, so a null context fails here before any file access.
            if (this.m_Context == null)
                throw new Exception();

            // The trailing separator lets the path helpers below append file names by plain string
            // concatenation.
            string sCompanyPath = Path.Combine(this.GetRootPath(), this.m_Context.Connection.회사) + Path.DirectorySeparatorChar;
            

            if (!Directory.Exists(sCompanyPath))
                Directory.CreateDirectory(sCompanyPath);

            return sCompanyPath;
        }

        private string GetWorkPath()
        {
            if (this.m_Context == null)
                throw new Exception();

            string sCompanyYear = string.Empty;
            
            // BScrossOracle connections split work folders by 년도, and all other database types by
            // 기수; for example, 회사 C1 and 기수 5 give DATA\C1\5\.
            if (this.m_Context.Connection.DBType == DatabaseTypeEnum.BScrossOracle)
            {
                sCompanyYear = this.m_Context.Connection.년도;
            }
            else
            {
                sCompanyYear = this.m_Context.Connection.기수;
            }
           
            string sWorkPath = Path.Combine(this.GetCompanyPath(), sCompanyYear) + Path.DirectorySeparatorChar;


            if (!Directory.Exists(sWorkPath))
                Directory.CreateDirectory(sWorkPath);

            return sWorkPath;
        }

        private string GetAssemblyName()
        {
            // Uses the Type given at construction, not this class, so files carry that type's
            // assembly name.
            return Assembly.GetAssembly(this.m_ExcuteType).GetName().Name;
        }

        /// <summary>
        /// For example, folder DATA\C1\, assembly Sales, 사용자ID u1 and name Grid give
        /// DATA\C1\Sales_u1_Grid.ini; GetCompanyPath runs first, so its null-context check comes
        /// before 사용자ID is read.
        /// </summary>
        private string GetIniPathByComp(string sAsmName, string sName)
        {
            return this.GetCompanyPath() + sAsmName + "_" + this.m_Context.사용자ID + "_" + sName + ".ini";
        }

        private string GetIniPathByComp(string sName)
        {
            return this.GetCompanyPath() + this.GetAssemblyName() + "_" + this.m_Context.사용자ID + "_" + sName + ".ini";
        }

        private string GetIniPathByWork(string sAsmName, string sName)
        {
            return this.GetWorkPath() + sAsmName + "_" + this.m_Context.사용자ID + "_" + sName + ".ini";
        }

        private string GetIniPathByWork(string sName)
        {
            return this.GetWorkPath() + this.GetAssemblyName() + "_" + this.m_Context.사용자ID + "_" + sName + ".ini";
        }

        /// <summary>
        /// Table files follow the same naming as the ini files but end in .xml, so an ini and a
        /// table with the same name sit side by side.
        /// </summary>
        private string GetTablePathByComp(string sAsmName, string sName)
        {
            return this.GetCompanyPath() + sAsmName + "_" + this.m_Context.사용자ID + "_" + sName + ".xml";
        }

        private string GetTablePathByComp(string sName)
        {
            return this.GetCompanyPath() + this.GetAssemblyName() + "_" + this.m_Context.사용자ID + "_" + sName + ".xml";
        }

        private string GetTablePathByWork(string sAsmName, string sName)
        {
            return this.GetWorkPath() + sAsmName + "_" + this.m_Context.사용자ID + "_" + sName + ".xml";
        }

        private string GetTablePathByWork(string sName)
        {
            return this.GetWorkPath() + this.GetAssemblyName() + "_" + this.m_Context.사용자ID + "_" + sName + ".xml";
        }
    }
}
