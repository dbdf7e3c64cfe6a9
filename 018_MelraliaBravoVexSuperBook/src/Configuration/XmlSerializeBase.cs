/*
 * Loads and saves a settings object as XML. Read creates an empty SuperBookSetting2 carrying the
 * file path. BaseRead deserializes that file into a new instance of the same runtime type and
 * swaps it into the ref argument. If the file does not exist, the empty instance comes back
 * unchanged. Save serializes the object back to the stored path, and modules are found by ID with
 * linear scans.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SuperBook.Configuration
{
	/// <summary>
	/// Xml 파일을 Serializing 할때 사용하며 클래스형태로 모든 구조체를 저장한다.
	/// </summary>
	public abstract class XmlSerializeBase
	{
		/// <summary>
		/// 파일명
		/// </summary>
		[XmlIgnore]
		private string m_strFileName;

		/// <summary>
		/// 파일명을 가져온다.
		/// </summary>
		[XmlIgnore]
		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}

		public XmlSerializeBase() { }

		public XmlSerializeBase(string FileName)
		{
			m_strFileName = FileName;
		}

		/// <summary>
		/// 설정파일을 읽니다.
		/// </summary>
		protected static void BaseRead(ref XmlSerializeBase data)
		{
			if (File.Exists(data.FileName))
			{
				TextReader txtReader = new StreamReader(data.FileName);
				// The serializer is built from the runtime type, so a subclass's own fields and
				// its XmlRoot name are used.
				XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());

				try
				{
					XmlSerializeBase newValue = (XmlSerializeBase)xmlSerializer.Deserialize(txtReader);
					// FileName is XmlIgnore and never comes from the XML, so it is copied onto the
					// new instance to let a later Save write to the same file.
					newValue.FileName = data.FileName;
					data = newValue;
					txtReader.Close();
				}
				catch (Exception exp)
				{
					throw exp;
				}
				finally
				{
					txtReader.Close();
				}
			}
		}

		/// <summary>
		/// 인코딩을 설정 하여 설정을 읽어온다.
		/// </summary>
		protected static void BaseRead(ref XmlSerializeBase data, Encoding ecd)
		{
			if (File.Exists(data.FileName))
			{
				TextReader txtReader = new StreamReader(data.FileName, ecd);
				XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());
				XmlSerializeBase newValue = (XmlSerializeBase)xmlSerializer.Deserialize(txtReader);
				newValue.FileName = data.FileName;
				data = newValue;
				txtReader.Close();
			}
		}

		/// <summary>
		/// 설정 파일을 기록한다.
		/// </summary>
		protected void BaseWrite(object data)
		{
			TextWriter txtWriter = new StreamWriter(m_strFileName);
			XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());
			xmlSerializer.Serialize(txtWriter, data);
			txtWriter.Close();
		}
	}

	/// <summary>
	/// SuperBook의 환경 설정 정보를 저장한다.
	/// </summary>
	[XmlRoot(ElementName="SuperBookSetting")]
	public class SuperBookSetting2 : XmlSerializeBase
	{
		/// <summary>
		/// 지정된 파일에서 설정을 읽는다.
		/// </summary>
		public static SuperBookSetting2 Read( string strFileName )
		{
			XmlSerializeBase value = new SuperBookSetting2();
			value.FileName = strFileName;
			BaseRead(ref value, Encoding.GetEncoding("utf-8"));
			return (SuperBookSetting2) value;
		}

        
		/// <summary>
		/// Each Module is written as a repeated Module element directly under the root, with no
		/// wrapping list element.
		/// </summary>
		[XmlElement(ElementName="Module")]
		public System.Collections.ObjectModel.Collection<Module> Modules = new System.Collections.ObjectModel.Collection<Module>();

		public bool CotainsKey(string key)
		{
			foreach (Module item in this.Modules)
			{
				if (item.ID == key)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first module whose ID equals key, or null if none matches, using the same
		/// test as CotainsKey.
		/// </summary>
		public Module this[string key]
		{
			get
			{
				foreach (Module item in this.Modules)
				{
					if (item.ID == key)
					{
						return item;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// 설정을 저장한다.
		/// </summary>
		public void Save()
		{
			// Overwrites the file at FileName, which must already be set, for example by Read.
			BaseWrite(this);
		}
	}
}
