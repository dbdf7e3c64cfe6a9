using System;

namespace Melralia.Digital.SystemRepository
{
    /// <summary>
    /// The error flag set to true makes any use of this type a compile error. It stays only so that
    /// old binaries that reference it still resolve.
    /// </summary>
    [System.Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.RepositoryFormatException 클래스를 사용하십시오.", true)]
    public class RepositoryInvalidFormatException : Melralia.Exceptions.Repository.RepositoryFormatException
    {
        public RepositoryInvalidFormatException( string message )
            : this( 0, message, null )
        { }

        public RepositoryInvalidFormatException( int code, string message )
            : this( code, message, null )
        { }

        public RepositoryInvalidFormatException( string message, Exception innerException )
            : this( 0, message, innerException )
        { }

        public RepositoryInvalidFormatException( int code, string message, Exception innerException )
            : base( code, message, innerException ) { }
    }

    /// <summary>
    /// The error flag set to true makes any use of this type a compile error. It stays only so that
    /// old binaries that reference it still resolve.
    /// </summary>
    [System.Obsolete("이 클래스는 더이상 사용하지 마십시오. 대신 Melralia.Exceptions.Repository.DuplicateRepositoryItemException 클래스를 사용하십시오.", true)]
    public class DuplicationException : Melralia.Exceptions.Repository.DuplicateRepositoryItemException
    {
        public DuplicationException( string message )
            : this( 0, message, null )
        { }

        public DuplicationException( int code, string message )
            : this( code, message, null )
        { }

        public DuplicationException( string message, Exception innerException )
            : this( 0, message, innerException )
        { }

        public DuplicationException( int code, string message, Exception innerException )
            : base( code, message, innerException ) { }
    }

    internal static class OldestFileCleaner
    {
        /// <summary>
        /// The handler is attached once, when the type is first touched, which happens at the
        /// latest in the first CleanFolder call. That is before its own request is enqueued.
        /// </summary>
        static OldestFileCleaner()
        {
            Melralia.Digital.Diagnostics.DispatchQueueManager.Queue.OnDequeued += new EventHandler<Melralia.Digital.Diagnostics.DequeuedEventArgs<Melralia.Digital.Diagnostics.NameValue>>( DispatchQueue_OnDequeued );
        }

        private static void DispatchQueue_OnDequeued( object sender, Melralia.Digital.Diagnostics.DequeuedEventArgs<Melralia.Digital.Diagnostics.NameValue> e )
        {
            // The queue is shared with other consumers. Only items carrying this exact name belong
            // here, and any other item is left unhandled for them.
            if ( "BB313710-98A6-4832-BB97-2AE5173D5C4F_오래된파일정리".Equals( e.Item.Name ) == false )
                return;

            // The item is marked handled before the folder is checked, so a request for a missing
            // folder is consumed and simply dropped.
            e.Handled = true;

            string strFolderPath = e.Item.Value as string;

            if ( System.IO.Directory.Exists( strFolderPath ) == false )
                return;

            try
            {
                // Each ? matches exactly one character, so 17 of them stand for the
                // yyyyMMddHHmmssfff timestamp.
                string[] arrFilePath = System.IO.Directory.GetFiles( strFolderPath, "Repository_?????????????????.bak", System.IO.SearchOption.TopDirectoryOnly );

                // The names share a fixed prefix and a zero-padded timestamp, so an ordinal sort
                // puts them oldest first.
                Array.Sort( arrFilePath );

                foreach ( string strFilePath in arrFilePath )
                {
                    // The 17 digits are taken from the right end of the full path, so digits in
                    // folder names never match before the timestamp in the file name.
                    System.Text.RegularExpressions.Match reFileDate = System.Text.RegularExpressions.Regex.Match( strFilePath, @"\d{17}", System.Text.RegularExpressions.RegexOptions.RightToLeft );

                    if ( reFileDate.Success == false )
                        continue;

                    // The age is measured from midnight today, not from now, so a file stamped
                    // 20240101120000000 counts as 7.5 days old on the morning of the ninth and is
                    // deleted. A timestamp that fails ParseExact throws and ends the whole pass.
                    if ( ( DateTime.Today - DateTime.ParseExact( reFileDate.Value, "yyyyMMddHHmmssfff", null ) ).TotalDays <= 7 )
                        continue;

                    try
                    {
                        DeleteFile( strFilePath );

                        // Only one file is deleted per request. Because the list is sorted, that
                        // file is the oldest one past the limit, and each later request removes
                        // the next one.
                        break;
                    }
                    catch ( System.Threading.ThreadInterruptedException ) { throw; }
                    catch { break; }
                }
            }
            catch ( System.Threading.ThreadInterruptedException ) { throw; }
            catch { }
        }

        private static void DeleteFile( string strFilePath )
        {
            // Attributes are reset first because File.Delete throws on a read-only file.
            System.IO.File.SetAttributes( strFilePath, System.IO.FileAttributes.Normal );
            System.IO.File.Delete( strFilePath );
        }

        /// <summary>
        /// This only queues the request and returns at once. The deletion runs later on the queue's
        /// dispatch thread, so the caller never sees its outcome.
        /// </summary>
        public static void CleanFolder( string strFolderPath )
        {
            Melralia.Digital.Diagnostics.DispatchQueueManager.Queue.Enqueue( new Melralia.Digital.Diagnostics.NameValue( "BB313710-98A6-4832-BB97-2AE5173D5C4F_오래된파일정리", strFolderPath ) );
        }
    }

    /// <summary>
    /// This is an immutable snapshot of one item. Deriving from MarshalByRefObject lets it be
    /// handed across AppDomain boundaries by reference.
    /// </summary>
    internal class RepositoryItem : MarshalByRefObject,
                                    IRepositoryItem
    {
        private readonly string m_strPath;
        private readonly string m_strName;
        private readonly string m_strValue;

        /// <summary>
        /// This form stands for a path with no item, so the name and the value are empty strings
        /// rather than null.
        /// </summary>
        public RepositoryItem( string strPath )
            : this( strPath, string.Empty, string.Empty )
        { }

        public RepositoryItem( string strPath, string strName, string strValue )
        {
            m_strPath = strPath;
            m_strName = strName;
            m_strValue = strValue;
        }

        public string Path
        {
            get { return m_strPath; }
        }

        public string Name
        {
            get { return m_strName; }
        }

        public string Value
        {
            get { return m_strValue; }
        }
    }

    public interface IRepository
        : IDisposable
    {
        string Path { get; } // 레지스트리 파일이 존재하는 경로를 알려준다.

        /// <summary>
        /// 지정된 경로가 레지스트리에 존재하는지 확인한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <returns>존재하면 true 그렇지 않으면 false를 리턴한다.</returns>
        bool Exists( string strPath );

        /// <summary>
        /// 지정된 Item이 레지스트리에 존재하는지 확인한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        /// <returns>존재하면 true 그렇지 않으면 false를 리턴한다.</returns>
        bool Exists( string strPath, string strName );


        /// <summary>
        /// 지정된 경로를 생성한다. 이미 존재하는 경로이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        void Create( string strPath );

        /// <summary>
        /// 지정된 경로에 Item을 생성한다. 이미 존재하는 Item이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        void Create( string strPath, string strName );


        /// <summary>
        /// 지정된 경로를 삭제한다. 이미 존재하지 않는 경로이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        void Remove( string strPath );

        /// <summary>
        /// 지정된 경로에 해당하는 Item을 삭제한다. 이미 존재하지 않는 Item이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        void Remove( string strPath, string strName );


        /// <summary>
        /// 지정된 경로의 이름을 변경한다. 존재하지 않는 경로이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">변경하기 원하는 경로</param> 
        /// <param name="strNewName">새로운 이름</param>
        /// <returns>변경된 경로</returns>
        string Update( string strPath, string strNewName );

        /// <summary>
        /// 지정된 경로에 해당하는 Item의 이름을 변경한다. 존재하지 않는 경로 또는 Item이면 아무 것도 하지 않는다.
        /// </summary>
        /// <param name="strPath">변경하기 원하는 Item의 경로</param> 
        /// <param name="strName">변경하기 원하는 Item의 이름</param>
        /// <param name="strNewName">새로운 이름</param>
        void Update( string strPath, string strName, string strNewName );


        /// <summary>
        /// 지정된 경로에 해당하는 Item의 값을 가져온다. 존재하지 않는 Item이면 null을 반환한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param>
        /// <returns>Item의 값</returns>
        string Get( string strPath, string strName );

        /// <summary>
        /// 지정된 경로에 해당하는 Item의 값을 가져온다. 존재하지 않는 Item이면 null을 반환한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        /// <param name="bAutoCreate">경로나 Item이 없으면 생성하는 유무</param> 
        /// <returns>Item의 값</returns>
        string Get( string strPath, string strName, bool bAutoCreate );

        /// <summary>
        /// This form returns strDefaultValue when the item is missing, without creating it.
        /// </summary>
        string Get( string strPath, string strName, string strDefaultValue );

        /// <summary>
        /// 지정된 경로에 해당하는 Item의 값을 가져온다. 존재하지 않는 Item이면 strDefaultValue를 반환한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        /// <param name="strDefaultValue">Item이 없을 때 반환하는 값</param> 
        /// <param name="bAutoCreate">경로나 Item이 없으면 생성하는 유무</param> 
        /// <returns>Item의 값</returns>
        string Get( string strPath, string strName, string strDefaultValue, bool bAutoCreate );


        string[] GetItemList( string strPath );

        [Obsolete( "이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true )]
        string[] GetSubPathList( string strPath );

        string[] GetPathList( string strPath );


        /// <summary>
        /// 지정된 경로에 해당하는 Item에 특정한 값을 설정한다.
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        /// <param name="strValue">Item의 값</param> 
        void Set( string strPath, string strName, string strValue );

        /// <summary>
        /// 지정된 경로에 해당하는 Item의 값을 설정한다. 
        /// </summary>
        /// <param name="strPath">경로</param> 
        /// <param name="strName">Item의 이름</param> 
        /// <param name="strValue">Item의 값</param>
        void SetAndRemoveNullByte( string strPath, string strName, string strValue );


        void ExportToFile( string strFilePath );

        string ExportToString();


        void ExportToFile( string strPath, string strFilePath );

        string ExportToString( string strPath );


        void ExportToFile( string strPath, string strName, string strFilePath );

        string ExportToString( string strPath, string strName );


        void ImportFromFile( string strFilePath );

        void ImportFromString( string strContents );


        /// <summary>
        /// The warning flag set to false lets callers still compile against this method, with a
        /// warning only.
        /// </summary>
        [Obsolete( "이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.", false )]
        void Backup( string strFilePath );


        void BackupToFile( string strFilePath );

        string BackupToString();


        void RestoreFromFile( string strFilePath );

        void RestoreFromString( string strContents );


        void Refresh();


        /// <summary>
        /// Changed and LastWriteTime let callers decide when to call Refresh.
        /// </summary>
        bool Changed { get; }

        DateTime LastWriteTime { get; }


        IRepositoryNavigator CreateNavigator();
    }

    public interface IRepositoryItem
    {
        string Path { get; }

        string Name { get; }

        string Value { get; }
    }

    public interface IRepositoryNavigator
        : IDisposable
    {
        void MoveToRoot();

        bool MoveToParent();

        bool MoveToFirstChild();

        bool MoveToFirst();

        bool MoveToNext();

        bool MoveToPrevious();

        bool MoveTo( string strPath );

        bool MoveTo( string strPath, string strName );


        IRepositoryItem Current { get; }

        bool MoveToFirstItem();

        bool MoveToNextItem();
    }

    /// <summary>
    /// This enum selects whether the store is opened for reading only or for reading and writing.
    /// </summary>
    public enum OpenTypeEnum
    {
        Read,
        ReadAndWrite,
        // Names other callers use for the same two modes.
        RW = ReadAndWrite,
        OpenOrCreate = ReadAndWrite,
        CURRENT_MODEL = Read,
        REG_LOCAL = Read,
        RegistryHive = Read,
        Global = Read,
        Sys = Read
    };
}
