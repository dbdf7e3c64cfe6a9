using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Melralia.Digital.Threading;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// INI 파일을 조작하기 위한 도구입니다.
	/// </summary>
	public class IniFile : IDisposable
	{
		#region 정적 필드

		private readonly static string m_strUserFolderPath;
		/// <summary>
		/// Instances are shared per file path, with a reference count, so all callers using one
		/// path edit the same contents.
		/// </summary>
		private readonly static IDictionary<string, IniFile> m_사용중인Intances;

		#endregion

		#region 인스턴스 필드

		private readonly Mutex m_Mutex;
		private readonly string m_strFilePath;
		private readonly string m_strMutexName;
		private readonly IDictionary<string, IDictionary<string, string>> m_Contents
			= new Dictionary<string, IDictionary<string, string>>();

		/// <summary>
		/// Starts at 1 for the creating caller; each further New for the same path adds one.
		/// </summary>
		private int m_nReferenceCount = 1;
		private bool m_bModified;
		private bool m_bDisposed;

		#endregion

		#region 정적 생성자

		static IniFile()
		{
			// The folder is %AppData%\<executable name without extension>, and it is created when
			// the type is first used.
			m_strUserFolderPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath));
			System.IO.Directory.CreateDirectory(m_strUserFolderPath);
			m_사용중인Intances = new Dictionary<string, IniFile>();
		}

		#endregion

		#region 정적 팩토리 메서드

		/// <summary>
		/// 새로운 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 생성합니다.
		/// </summary>
		/// <returns> <see cref="Melralia.Digital.Diagnostics.IniFile"/> 인스턴스 </returns>
		public static IniFile New()
		{
			return New(m_strUserFolderPath, System.Windows.Forms.Application.ProductName + ".ini", false);
		}

		/// <summary>
		/// 새로운 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 생성합니다.
		/// </summary>
		/// <param name="strFileName">파일 이름</param>
		/// <returns> <see cref="Melralia.Digital.Diagnostics.IniFile"/> 인스턴스 </returns>
		public static IniFile New(string strFileName)
		{
			return New(m_strUserFolderPath, strFileName, false);
		}

		/// <summary>
		/// 새로운 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 생성합니다.
		/// </summary>
		/// <param name="strFileName">파일 이름</param>
		/// <param name="bNewFile">새로운 파일로 초기화할지의 여부</param>
		/// <returns> <see cref="Melralia.Digital.Diagnostics.IniFile"/> 인스턴스 </returns>
		public static IniFile New(string strFileName, bool bNewFile)
		{
			return New(m_strUserFolderPath, strFileName, bNewFile);
		}

		/// <summary>
		/// 새로운 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 생성합니다.
		/// </summary>
		/// <param name="strFolderPath">폴더 경로</param>
		/// <param name="strFileName">파일 이름</param>
		/// <param name="bNewFile">새로운 파일로 초기화할지의 여부</param>
		/// <returns> <see cref="Melralia.Digital.Diagnostics.IniFile"/> 인스턴스 </returns>
		public static IniFile New(string strFolderPath, string strFileName, bool bNewFile)
		{
			// Paths are keyed by their full path, matching the path the private constructor stores.
			string strFilePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(strFolderPath, strFileName));
			IniFile instance;
			if (!m_사용중인Intances.TryGetValue(strFilePath, out instance))
			{
				instance = new IniFile(strFilePath, bNewFile);
				m_사용중인Intances.Add(strFilePath, instance);
			}
			else
			{
				// The existing instance is returned with bNewFile ignored, so its contents are not
				// cleared.
				instance.m_nReferenceCount++;
			}
			return instance;
		}

		#endregion

		#region 정적 속성

		/// <summary>
		/// 기본 폴더 경로를 가져옵니다.
		/// </summary>
		public static string DefaultFolderPath { get { return m_strUserFolderPath; } }

		#endregion

		#region 생성자 및 소멸자

		/// <summary>
		/// <see cref="Melralia.Digital.Diagnostics.IniFile"/> 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		private IniFile(string strFilePath, bool bNewFile)
		{
			this.m_strFilePath = System.IO.Path.GetFullPath(strFilePath);
			// The name uses the same derivation as Trace, so a trace log and an INI file with the
			// same path share a mutex.
			this.m_strMutexName = Melralia.Digital.Threading.Mutex.GetGlobalName(this.m_strFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));
			this.m_Mutex = new Mutex(this.m_strMutexName);
			if (!bNewFile)
			{
				this.Load();
			}
			else
			{
				FileInfo fileInfo = new FileInfo(this.m_strFilePath);
				// A new, empty model is marked modified when the file on disk is non-empty, so
				// Dispose overwrites it and it does not keep stale content.
				if (fileInfo.Exists)
					this.m_bModified = fileInfo.Length > 0L;
			}
		}

		#region Dispose

		/// <summary>
		/// 사용할 수 없는 상태를 만듭니다.
		/// </summary>
		/// <param name="disposing"><c>true</c>일 경우 관리되는 리소스를 제거하고 <c>false</c>이면 관리되지 않는 리소스만 제거합니다.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (this.m_bDisposed)
				return;

			// The flag is set before saving, so a failed Save is not retried by a second Dispose.
			this.m_bDisposed = true;
			if (disposing)
			{
				try
				{
					if (this.m_bModified)
					{
						bool bHidden = false;
						FileInfo fileInfo = new FileInfo(this.m_strFilePath);
						if (fileInfo.Exists && fileInfo.IsReadOnly)
						{
							// The read-only flag is cleared so WriteAllText can overwrite the
							// file, then restored after saving.
							fileInfo.Attributes ^= FileAttributes.ReadOnly;
							bHidden = true;
						}
						this.Save();
						if (bHidden)
						{
							File.SetAttributes(this.m_strFilePath, fileInfo.Attributes | FileAttributes.ReadOnly);
						}
					}
				}
				finally
				{
					try
					{
						// Removal uses the full path, which matches the registry key.
						m_사용중인Intances.Remove(this.m_strFilePath);
					}
					finally
					{
						if (m_Mutex != null)
						{
							m_Mutex.Dispose();
						}
					}
				}
			}
		}

		#endregion

		#endregion

		#region 인스턴스 속성

		/// <summary>
		/// 파일 경로를 가져옵니다.
		/// </summary>
		public string Path { get { return this.m_strFilePath; } }

		/// <summary>
		/// 내용을 지웁니다.
		/// </summary>
		public void Clear()
		{
			if (this.m_Contents.Count > 0)
			{
				this.m_Contents.Clear();
				this.m_bModified = true;
			}
		}

		/// <summary>
		/// 지정된 범주 컬렉션을 삭제합니다.
		/// </summary>
		/// <param name="strCategory">범주 이름</param>
		/// <returns>삭제 여부</returns>
		public bool Remove(string strCategory)
		{
			bool bRemoved = m_Contents.Remove(strCategory);
			if (bRemoved)
				m_bModified = true;
			return bRemoved;
		}

		/// <summary>
		/// 내용을 가져옵니다.
		/// </summary>
		public IDictionary<string, IDictionary<string, string>> Contents
		{
			get
			{
				// This is a shallow copy: the inner category dictionaries are still the live ones.
				return new Dictionary<string, IDictionary<string, string>>(this.m_Contents);
			}
		}

		/// <summary>
		/// 두 키로 색인화된 항목을 가져오거나 설정합니다.
		/// </summary>
		/// <param name="strCategory">범주명</param>
		/// <param name="strName">항목명</param>
		/// <returns>값</returns>
		public string this[string strCategory, string strName]
		{
			get { return !this.m_Contents.ContainsKey(strCategory) || !this.m_Contents[strCategory].ContainsKey(strName) ? null : this.m_Contents[strCategory][strName]; }
			set 
			{ 
				IDictionary<string, string> cat;
				if (this.m_Contents.TryGetValue(strCategory, out cat))
				{
					// Removing and re-adding the category moves it to the end in enumeration
					// order. This order is what Save writes, although Dictionary does not
					// guarantee it.
					this.m_Contents.Remove(strCategory);
				}
				else
				{
					cat = new Dictionary<string, string>();
				}
				this.m_Contents.Add(strCategory, cat);
				// The flag is set even when the value is unchanged or strName is null. A null name
				// creates an empty category.
				this.m_bModified = true;
				if (strName != null)
				{
					if (!cat.ContainsKey(strName))
					{
						cat.Add(strName, value);
					}
					else
					{
						if (cat[strName] == value)
							return;
						cat[strName] = value;
					}
				}
			}
		}
		#endregion

		#region 인스턴스 메서드

		private void Load()
		{
			if (!File.Exists(this.m_strFilePath))
			{
				return;
			}
			string[] contents = File.ReadAllLines(this.m_strFilePath);
			IDictionary<string, string> category = null;
			foreach (string content in contents)
			{
				if (content.Length <= 0)
				{
					continue;
				}
				string trimmedContent = content.Trim();

				if (trimmedContent.Length <= 0)
				{
					continue;
				}
				string strCategory;
				if (trimmedContent[0] == '[' && trimmedContent[trimmedContent.Length - 1] == ']')
				{
					// Trim removes every leading and trailing bracket, so "[[a]]" becomes the
					// category "a".
					strCategory = trimmedContent.Trim(new char[]
					{
						'[', 
						']'
					});
					if (!this.m_Contents.TryGetValue(strCategory, out category))
					{
						category = new Dictionary<string, string>();
						this.m_Contents.Add(strCategory, category);
					}
				}
				else
				{
					// The line is split at the first '=' only, so values can contain '='. A line
					// without '=' gets an empty value.
					string[] arrays = trimmedContent.Split(new char[]
					{
						'='
					}, 2);
					// A key line before any category header leaves category null and throws
					// NullReferenceException.
					category[arrays[0].Trim()] = ((arrays.Length >= 2) ? arrays[1].Trim() : string.Empty);
				}
			}
		}

		private void Save()
		{
			StringBuilder sb = new StringBuilder();

			foreach (KeyValuePair<string, IDictionary<string, string>> category in this.m_Contents)
			{
				sb.AppendLine(string.Format("[{0}]", category.Key));
				foreach (KeyValuePair<string, string> item in category.Value)
				{
					sb.AppendLine(string.Format("{0}={1}", item.Key, item.Value));
				}
			}
			//
			// 파일에 Wirte
			//
			string strFolderPath = System.IO.Path.GetDirectoryName(this.m_strFilePath);
			if (!System.IO.Directory.Exists(strFolderPath))
				System.IO.Directory.CreateDirectory(strFolderPath);

			System.IO.File.WriteAllText(this.m_strFilePath, sb.ToString());
			m_bModified = false;
		}

		#endregion

		#region IDisposable 멤버

		/// <summary>
		/// 다른 사용자도 동일한 <see cref="Melralia.Digital.Diagnostics.IniFile"/> 인스턴스를 사용하고 있는 경우 <see cref="Melralia.Digital.Diagnostics.IniFile.Dispose()"/>를 호출해도 아무 일도 수행하지 않습니다.<para/>
		/// 따라서 <see cref="Melralia.Digital.Diagnostics.IniFile"/>를 여러 클래스에서 사용할 경우 <see cref="Melralia.Digital.Diagnostics.IniFile.New"/> 호출에 대한 <see cref="Melralia.Digital.Diagnostics.IniFile.Dispose()"/> 호출 횟수에 대한 대칭 관계에 주의하십시오.<para/>
		/// 예를 들어, 하나의 클래스에서 생성한 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 다른 클래스로 전달한 경우 전달 받은 클래스도 <see cref="Melralia.Digital.Diagnostics.IniFile"/>을 사용한다는 사실을 인지하고 <see cref="Melralia.Digital.Diagnostics.IniFile.Dispose()"/> 구현을 주의하여 작성해야 합니다.
		/// </summary>
		public void Dispose()
		{
			// The file is saved and released only when the last holder disposes. Extra Dispose
			// calls drive the count negative and never save again.
			if ((m_nReferenceCount -= 1) == 0)
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		#endregion

	}
}
