/*
 * Loads and saves a configuration object as XML at the path held in FileName. A derived class
 * supplies the XML shape. BaseRead builds the serializer from the runtime type of the instance it
 * is given, then swaps that instance for the deserialized one. BaseWrite serializes any object to
 * this instance's path and sends failures to a log file instead of throwing them.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    /// <summary>
    /// Configuration파일을 불러 들이는 class base
    /// <remarks>이 클래스를 상속받아 이름을 설정해주세요</remarks>
    /// </summary>
    public abstract class SpConfigurationBase
    {
        #region 변수
        /// <summary>
        /// XML Filename
        /// </summary>
        [XmlIgnore]
        private string m_strFileName;
        #endregion

        #region 속성
        /// <summary>
        /// Configuration XML File Name
        /// </summary>
       [XmlIgnore]
        public string FileName
        {
            get { return this.m_strFileName; }
            set { this.m_strFileName = value; }
        }
        #endregion

        #region 생성자
        public SpConfigurationBase() { }

        /// <summary>
        /// Only records the path; nothing is read until BaseRead is called.
        /// </summary>
        public SpConfigurationBase(string FileName)
        {
            this.m_strFileName = FileName;
        }
        #endregion

        #region 기능
        /// <summary>
        /// SpConfigurationBase을 읽어 들임(XML Deserializing)
        /// </summary>
        /// <param name="data">SpConfigurationBase를 상속받은 class</param>
        protected static void BaseRead(ref SpConfigurationBase data)
        {
            // A missing file leaves data untouched, so the caller keeps whatever values it already
            // had.
            if (File.Exists(data.FileName))
            {
                TextReader reader = new StreamReader(data.FileName);
                // The serializer is built from the runtime type, so XML elements map to the
                // derived class's members rather than only to this base.
                XmlSerializer serialize = new XmlSerializer(data.GetType());
                
                try
                {
                    // DTDs are ignored and no resolver is set, so parsing fetches no external
                    // resources.
                    XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                    // Deserialize throws InvalidOperationException on malformed XML; the finally
                    // block still closes the file, and the exception reaches the caller.
                    SpConfigurationBase temp = (SpConfigurationBase)serialize.Deserialize(xmlReader);
                    // FileName is XmlIgnore and so absent from the XML; copying it across keeps
                    // the new instance bound to the same path for later writes.
                    temp.FileName = data.FileName;
                    // Replacing the ref argument is how the loaded object reaches the caller; the
                    // caller's variable now points at a new instance.
                    data = temp;
                    reader.Close();
                }
                finally
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// SpConfigurationBase을 읽어 들임(XML Deserializing) (단 이 메소드는 인코딩 방식을 선정할 수 있다.)
        /// </summary>
        /// <param name="data">SpConfigurationBase를 상속받은 class</param>
        /// <param name="ecd">읽어 들이는 파일의 인코딩 방법</param>
        protected static void BaseRead(ref SpConfigurationBase data, System.Text.Encoding ecd)
        {
            // Same flow as the other overload, except that the file is decoded with ecd unless it
            // begins with a byte order mark.
            if (File.Exists(data.FileName))
            {
                TextReader reader = new StreamReader(data.FileName, ecd);
                XmlSerializer serialize = new XmlSerializer(data.GetType());
                XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                SpConfigurationBase temp = (SpConfigurationBase)serialize.Deserialize(xmlReader);
                temp.FileName = data.FileName;
                data = temp;
                reader.Close();
            }
        }

        /// <summary>
        /// SpConfigurationBase을 저장(XML Serializing)함
        /// </summary>
        /// <param name="data">SpConfigurationBase를 상속받은 class</param>
        protected void BaseWrite(object data)
        {
            try
            {
                // StreamWriter overwrites an existing file; a null or invalid path throws here and
                // ends up in the log.
                TextWriter writer = new StreamWriter(m_strFileName);
                // data need not be this object; only the destination path comes from this
                // instance.
                XmlSerializer serialize = new XmlSerializer(data.GetType());
                serialize.Serialize(writer, data);
                writer.Close();
            }
            catch (System.Exception exc)
            {
                // Failures are only logged, so a caller of BaseWrite gets no signal that saving
                // failed.
                WriteLog(exc.ToString());
            }
        }

        /// <summary>
        /// Log를 남긴다.
        /// </summary>
        /// <param name="strMessage">Message</param>
        private void WriteLog(string strMessage)
        {
            string str = "";
            // The log file name comes from the current time passed through a fixed custom format
            // pattern.
            string fileName = string.Format("{0}.txt", System.DateTime.Now.ToString("SydaZaFormConfigLog"));
            string strFilePath = "";
            string strDirPath = "";

            try
            {
                strDirPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "log");
                strFilePath = Path.Combine(strDirPath, fileName);

                // Nothing is logged unless a "log" folder already exists beside the executable;
                // this method never creates it.
                if (System.IO.Directory.Exists(strDirPath))
                {
                    // Opened in append mode, so repeated failures accumulate in the same file.
                    using (StreamWriter sw = new StreamWriter(strFilePath, true))
                    {
                        // Each entry is prefixed with the time of day down to milliseconds.
                        str = string.Format("[ {0} ]    {1}", System.DateTime.Now.ToString("HH:mm:ss fff"), strMessage);
                        sw.WriteLine(str);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
    }
}
