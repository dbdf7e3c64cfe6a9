/*
 * Encrypts and decrypts values held in strings, DataRows, DataTables and result sets through one
 * shared crypt provider, and adds a few other helpers: a text log writer, grouping, SHA-256
 * hashing and a password rule check. Encoders keep a plain prefix and replace the rest with
 * ciphertext. The prefix is 7 characters for the 13-character social values and a caller-given
 * StartIndex for codes; decoders reverse the split. Several table decoders walk the call stack for
 * modules whose names contain a MenuIDS entry, then pick the V3 or V2 provider by whether
 * SetAccess registered that module. When a decrypted value still begins with the same marker as
 * its ciphertext, a flag is raised and ShowMsg may show a dialog, limited by timestamp files in
 * the startup folder.
 */
namespace CONTROL.SecurityIPLUS
{
	using System;
	using System.IO;
	using System.Collections;
	using Melralia.Security;

	/// <summary>
	/// Facade for encryption algorithms, and other cryptography classes.
	/// </summary>
	public static class Security
	{
		/// <summary>
		/// Passed only to the repository constructor below; its value is used as given.
		/// </summary>
		private const string AUTH_CODE_REPOSITORY = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";

		/// <summary>
		/// Shared V3 provider behind every encoder and most decoders; all encrypted prefixes,
		/// version checks and default-version output come from this one instance.
		/// </summary>
		static Melralia.Security.Cryptography.iPlus.V3.CryptProvider provider = new Melralia.Security.Cryptography.iPlus.V3.CryptProvider();

		/// <summary>
		/// Created once when the type is initialized, from the constant above in global open mode.
		/// </summary>
		static Melralia.Digital.SystemRepository.Repository repository = new Melralia.Digital.SystemRepository.Repository(AUTH_CODE_REPOSITORY, Melralia.Digital.SystemRepository.OpenTypeEnum.Global);

		/// <summary>
		/// Upper-cased names registered through SetAccess. The stack-walking decoders compare a
		/// full upper-cased module name against this list: a listed module decrypts with the V3
		/// provider, an unlisted one with V2. The entry must therefore equal the whole module file
		/// name, compared case-insensitively, and not just a menu id.
		/// </summary>
		static System.Collections.ArrayList m_Access = new System.Collections.ArrayList();

		/// <summary>
		/// Substrings searched for in upper-cased module names during the stack walk; the first
		/// frame whose module contains any of them fixes which module name the decoders check
		/// against m_Access.
		/// </summary>
		static string[] MenuIDS = new string[] { "SABK0112", "SABK0113", "SABC0104", "SABK0109", "SWPM0101", "SWPM0108", "ACTTAXMODIFY" };
	
		/// <summary>
		/// Adds or removes one name, upper-cased, from m_Access; adding an existing name or
		/// removing an absent one does nothing, so the list holds no duplicates. A null MenuID
		/// throws on ToUpper.
		/// </summary>
		public static void SetAccess(string MenuID, bool bChk)
		{
			if (bChk)
			{
				if (!m_Access.Contains(MenuID.ToUpper()))
				{
					m_Access.Add(MenuID.ToUpper());
				}
			}
			else
			{
				if (m_Access.Contains(MenuID.ToUpper()))
				{
					m_Access.Remove(MenuID.ToUpper());
				}
			}
		}

		#region 주민번호 암호화

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
        public static string _EncoderSOCIAL(string data)
        {
            // Null or empty input is returned as is; otherwise the value is trimmed and, if still
            // at least 13 characters, everything from index 7 on is encrypted with the provider's
            // default version.
            if (!string.IsNullOrEmpty(data))
            {
               
                data = data.Trim();

                // Example: "ABCDEFGHIJKLM" becomes "ABCDEFG" plus the ciphertext of "HIJKLM"; a
                // trimmed value shorter than 13 is returned trimmed but not encrypted.
                if (data.Length >= 13)
                {
                    return data.Substring(0, 7) + provider.EncryptString(data.Substring(7), null);
                }
            }

            return data;
        }
			
		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="data"></param>
		/// <param name="version"></param>
		/// <returns></returns>
        public static string _EncoderSOCIAL(string data, char version)
        {
            if (!string.IsNullOrEmpty(data))
            {
                data = data.Trim();

                // Exactly 13 characters encrypts only the 6 characters after the prefix with the
                // given version; longer input goes through the StartIndex encoder, which encrypts
                // the whole tail from index 7.
                if (data.Length == 13)
                {
                    return data.Substring(0, 7) + provider.EncryptString(data.Substring(7, 6), null, version);
                }
                else if (data.Length > 13)
                {
                    // Here the tail can be longer than 6 characters, for example a 14-character
                    // value yields a 7-character tail that is encrypted whole.
                    return Security._EncoderString(data, 7, version);
                }
            }

            // Trimmed input shorter than 13 characters, and null or empty input, come back without
            // encryption.
            return data;
        }
		#endregion
	
		#region 주민번호 암호화

		

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		public static void _EncoderSOCIAL(ref System.Data.DataTable dt, string ColName)
		{
			// Rewrites the column in place for every row of the caller's table with the default
			// version; the ref parameter is not reassigned, so only row contents change.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
                    // The length test uses the trimmed text, but the split uses the stored text,
                    // so leading or trailing spaces stay in the value that gets split at index 7.
                    if (dr[ColName] != null && dr[ColName].ToString().Trim().Length >= 13
                        && dr[ColName].ToString().Trim().Length >= 13)
					{
						dr[ColName] = dr[ColName].ToString().Substring(0, 7) + 
							provider.EncryptString(dr[ColName].ToString().Substring(7), null);
				}
			}
			catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
			{
				// A CryptographyException leaves that row's value unchanged and moves to the next
				// row; any other exception, such as a missing column, propagates to the caller.
				continue;
			}
			}
		}

		public static System.Data.DataTable _EncoderSOCIAL_New(System.Data.DataTable dt, string ColName)
		{
			// retDt has the source schema but no rows; it collects copies of only the rows whose
			// value was re-encrypted, while the source table is changed in place too.
			System.Data.DataTable retDt = dt.Clone();
			string tmpStr = string.Empty;

			// 구버전 데이타만 Encoding 처리
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					// The 13-character threshold only makes sure index 7 exists before the tail is
					// taken.
					if (dr[ColName] != null && dr[ColName].ToString().Trim().Length >= 13)
					{
						tmpStr = dr[ColName].ToString().Substring(7);

						// Only tails the provider does not report as the new version are decrypted
						// and encrypted again with the default version, so rows already at the new
						// version are left alone and are not returned.
						if (!provider.IsNewVersion(tmpStr, null))
						{
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
								provider.EncryptString(provider.DecryptString(tmpStr, null), null);
													
							// ImportRow copies the row after its value was rewritten, so the
							// returned table holds the re-encrypted values.
							retDt.ImportRow(dr);
						}
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			return retDt;
		}


		public static System.Data.DataTable _EncoderSOCIAL_New(System.Data.DataTable dt, params string[] ColsName)
		{
			// Multi-column form of the re-encryption pass: a row is copied to the result once if
			// at least one of its listed columns was re-encrypted.
			System.Data.DataTable retDt = dt.Clone();
			bool bRow = false;
			string tmpStr = string.Empty;

			// 구버전 데이타만 Encoding 처리
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				// Reset for each row so a change in one row does not cause later unchanged rows to
				// be imported.
				bRow = false;
				try
				{
					foreach (string colName in ColsName)
					{
						if (dr[colName] != null && dr[colName].ToString().Trim().Length >= 13)
						{
							tmpStr = dr[colName].ToString().Substring(7);

							if (!provider.IsNewVersion(tmpStr, null))
							{
								dr[colName] = dr[colName].ToString().Substring(0, 7) +
									provider.EncryptString(provider.DecryptString(tmpStr, null), null);
								bRow = true;
							}
						}
						
					}
					// If a CryptographyException stops a row part-way, columns already rewritten
					// stay changed in the source table, but the row is not copied to the result.
					if(bRow)
						retDt.ImportRow(dr);
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			return retDt;
		}
		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="version"></param>
		public static void _EncoderSOCIAL(ref System.Data.DataTable dt, string ColName, char version)
		{
			// In-place table version of the versioned social encoder, with the same split rules:
			// exactly 13 characters encrypts the 6-character tail, longer values go through the
			// string overload.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
                    // Length is tested on the trimmed text while the substring is taken from the
                    // stored text, so a value that is 13 characters only after trimming is split
                    // untrimmed.
                    if (dr[ColName] != null && dr[ColName].ToString().Trim().Length == 13)
					{
						dr[ColName] = dr[ColName].ToString().Substring(0, 7) + 
							provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null, version);
                    }
                    else if (dr[ColName] != null && dr[ColName].ToString().Trim().Length > 13)
                    {
                        // The string overload trims again and encrypts everything from index 7 on
                        // when the trimmed value is longer than 13.
                        dr[ColName] = _EncoderSOCIAL(dr[ColName].ToString(), version);
                    }
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		public static System.Data.DataRow _EncoderSOCIAL(System.Data.DataRow dr, string ColName)
		{
			// Trims the stored value first, then encrypts the tail from index 7 on with the
			// default version when at least 13 characters remain; the same row object is returned.
			try
			{
				if (dr[ColName] != null)
				{
					// The trimmed text is written back before the length test, so a value too
					// short to encrypt still ends up trimmed in the row.
					dr[ColName] = dr[ColName].ToString().Trim();
					if (dr[ColName].ToString().Trim().Length >= 13)
					{
						dr[ColName] = dr[ColName].ToString().Substring(0, 7) + 
							provider.EncryptString(dr[ColName].ToString().Substring(7), null);
					}
				}
			}
			catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
			{
				// On a CryptographyException the row comes back with the trim applied but without
				// encryption.
				return dr;
			}
			
			return dr;
		}


		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		/// <param name="version"></param>
		public static System.Data.DataRow _EncoderSOCIAL(System.Data.DataRow dr, string ColName, char version)
		{
			// Versioned single-row encoder: trims the stored value, then encrypts the 6-character
			// tail when the length is exactly 13, or the whole tail from index 7 when it is
			// longer.
			try
			{
				if (dr[ColName] != null)
				{
					dr[ColName] = dr[ColName].ToString().Trim();
					// The length is read after the trim has been written back, so this test sees
					// the trimmed text.
					if (dr[ColName].ToString().Length == 13)
					{
						dr[ColName] = dr[ColName].ToString().Substring(0, 7) + 
							provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null, version);
					}
                    else if (dr[ColName].ToString().Trim().Length > 13)
                    {
                        dr[ColName] = _EncoderSOCIAL(dr[ColName].ToString(), version);
                    }
				}
			}
			catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
			{
				return dr;
			}
			
			return dr;
		}

		#endregion
		
		#region 코드 암호화 
		
		/// <summary>
		/// 최대 길이의 항목을 암호화한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _EncoderString(string data)
		{
			// Encrypts the whole string with the provider's default version; null or empty input
			// is returned unchanged.
			if (!string.IsNullOrEmpty(data))
			{
				return provider.EncryptString(data, null);
			}
			return data;
		}

		/// <summary>
		/// 최대 길이의 항목을 암호화한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="data"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public static string _EncoderString(string data, char version)
		{
			if (!string.IsNullOrEmpty(data))
			{
				// Same as above, but with the caller's version character passed to the provider.
				data = provider.EncryptString(data, null, version);
			}
			return data;
		}
		
		/// <summary>
		/// CryptProvider V2를 사용해서 암호화하기 때문에 추가한 함수.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		public static string _EncoderString_Old(string data, char version)
		{
			// Produces an older-format ciphertext. The input is first decrypted with the shared V3
			// provider, then encrypted again: with a new V2 provider when version is 'D',
			// otherwise with a new base provider. The version character is passed on in both
			// cases.
			if (!string.IsNullOrEmpty(data))
			{
				Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2;
				
				if (version == 'D')
				{
					providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();
					return providerV2.EncryptString(provider.DecryptString(data, null), null, version);
				}
				else
				{
					Melralia.Security.Cryptography.iPlus.CryptProvider providerV1 = new Melralia.Security.Cryptography.iPlus.CryptProvider();
					return providerV1.EncryptString(provider.DecryptString(data, null), null, version);
				}
			}
			return data;
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColNames"></param>
		/// <param name="StartIndex"></param>
		public static void _EncoderString(ref System.Data.DataTable dt, string[] ColNames, int StartIndex)
		{
			// For every row and each listed column, keeps the first StartIndex characters of the
			// stored text and encrypts the rest with the default version.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					foreach (string ColName in ColNames)
					{
						// Strictly longer than StartIndex, so at least one character is encrypted;
						// with StartIndex 3, "ABCD" encrypts only "D". A CryptographyException in
						// one column skips the rest of that row's columns.
						if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
						{
							dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + 
								provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
						}
					}
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// Default 3 or 4
		/// 암호화 항목 VERSION 2
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColNames"></param>
		/// <param name="StartIndex"></param>
		public static void _EncoderString(ref System.Data.DataTable dt, string[] ColNames, int StartIndex, char version)
		{
			// Same loop as above, but each value goes through the versioned string encoder with
			// the caller's version.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					foreach (string ColName in ColNames)
					{
						if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
						{
							dr[ColName] = _EncoderString(dr[ColName].ToString(), StartIndex, version);
						}
					}
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// Default 3 or 4
		/// 암호화 항목 VERSION 2
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static void _EncoderString(ref System.Data.DataTable dt, string ColName, int StartIndex, char version)
		{
			// Single-column form of the versioned table encoder; rows whose text is not longer
			// than StartIndex are left unchanged.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
					{
						dr[ColName] = _EncoderString(dr[ColName].ToString(), StartIndex, version);
					}
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static string _EncoderString(string data, int StartIndex)
		{
			// Keeps the first StartIndex characters and encrypts the remainder with the default
			// version. Example: StartIndex 3 and "ABC12345" give "ABC" plus the ciphertext of
			// "12345"; input not longer than StartIndex comes back unchanged.
			if (!string.IsNullOrEmpty(data) && data.Length > StartIndex)
			{
				return data.Substring(0, StartIndex) + 
					provider.EncryptString(data.Substring(StartIndex, data.Length - StartIndex), null);
			}

			return data;
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static void _EncoderString(ref System.Data.DataTable dt, string ColName, int StartIndex)
		{
			// In-place table form of the StartIndex encoder with the default version; failed rows
			// keep their original text.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
					{
						dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + 
							provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
					}
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}
				
		public static System.Data.DataTable _EncoderString_New(System.Data.DataTable dt, string ColName, int StartIndex)
		{
			// StartIndex counterpart of the social re-encryption pass: it returns a schema clone
			// holding only the rows whose tail was not at the new version and was re-encrypted in
			// place.
			System.Data.DataTable retDt = dt.Clone();
			string tmpStr = string.Empty;

			// 구버전 데이타만 Encoding 처리
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					// Uses at least StartIndex, not strictly more, so a trimmed value exactly
					// StartIndex long passes an empty tail to IsNewVersion.
					if (dr[ColName] != null && dr[ColName].ToString().Trim().Length >= StartIndex)
					{
						tmpStr = dr[ColName].ToString().Substring(StartIndex);

						if (!provider.IsNewVersion(tmpStr, null))
						{
							dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) +
								provider.EncryptString(provider.DecryptString(tmpStr, null), null);

							retDt.ImportRow(dr);
						}
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			return retDt;
		}

		public static System.Data.DataTable _EncoderString_New(System.Data.DataTable dt, string[] ColsName, int StartIndex)
		{
			// Multi-column StartIndex re-encryption; a row is imported once if any of its columns
			// changed, and it is imported after all of its columns have been handled.
			System.Data.DataTable retDt = dt.Clone();
			bool bRow = false;
			string tmpStr = string.Empty;

			// 구버전 데이타만 Encoding 처리
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				bRow = false;
				try
				{
					foreach (string colName in ColsName)
					{
						if (dr[colName] != null && dr[colName].ToString().Trim().Length >= StartIndex)
						{
							tmpStr = dr[colName].ToString().Substring(StartIndex);

							if (!provider.IsNewVersion(tmpStr, null))
							{
								dr[colName] = dr[colName].ToString().Substring(0, StartIndex) +
									provider.EncryptString(provider.DecryptString(tmpStr, null), null);
								bRow = true;
							}
						}

					}
					if (bRow)
						retDt.ImportRow(dr);
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			return retDt;
		}
		
		public static void _EncoderCheck(ref System.Data.DataTable dt, string ColName)
		{
			// Runs IsNewVersion over every row's value without keeping the result; rows whose
			// check throws a CryptographyException are passed over.
			string index = string.Empty;

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null)
					{
						index = dr[ColName].ToString();
						provider.IsNewVersion(index, null);
						
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}
		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// 암호화 항목 VERSION 5
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static System.Data.DataRow _EncoderString(System.Data.DataRow dr, string ColName, int StartIndex)
		{
			try
			{
				// Row form of the StartIndex encoder with the default version; the same row object
				// is returned.
				if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
				{
					dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + 
						provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
				}
			}
			catch
			{
				// This catch takes any exception, not only cryptography errors, so a missing
				// column also just returns the row unchanged.
				return dr;
			}
			
			return dr;
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// Default 3 or 4
		/// 암호화 항목 VERSION 2
		/// </summary>
		/// <param name="data"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static string _EncoderString(string data, int StartIndex, char version)
		{
			// Versioned StartIndex encoder used by the table, row and social overloads. The head
			// stays plain and only the tail goes to the provider with the given version; input not
			// longer than StartIndex is returned unchanged.
			if (!string.IsNullOrEmpty(data) && data.Length > StartIndex)
			{
				string tmpData = data.Substring(StartIndex, data.Length - StartIndex);
				
				// 스마트 A, B, C Apply
				tmpData = provider.EncryptString(tmpData, null, version);
				// 스마트 A, B, C Apply End
					
				data = data.Substring(0, StartIndex) + tmpData;

				return data;
			}
			
			return data;
		}

		#region Last Version Only
		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _EncoderSOCIAL(string data, bool LastVersion)
		{
			// Like the versioned social encoder, but only an exactly 13-character trimmed value is
			// encrypted; shorter or longer values come back trimmed and not encrypted.
			if (!string.IsNullOrEmpty(data))
			{
				
				data = data.Trim();

				if (data.Length == 13)
				{
					// LastVersion passes the static Version from the base provider type to the V3
					// provider; false uses the V3 provider's default version.
					if (LastVersion)
						return data.Substring(0, 7) + provider.EncryptString(data.Substring(7, 6), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
					else
						return data.Substring(0, 7) + provider.EncryptString(data.Substring(7, 6), null);
				}
			}
			return data;
		}


		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		public static void _EncoderSOCIAL(ref System.Data.DataTable dt, string ColName, bool LastVersion)
		{
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					// The length test here uses the untrimmed stored text, so a padded value is
					// not exactly 13 characters and stays unencrypted.
					if (dr[ColName] != null && dr[ColName].ToString().Length == 13)
					{
						if (LastVersion)
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
						else
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null);
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}


		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		public static System.Data.DataRow _EncoderSOCIAL(System.Data.DataRow dr, string ColName, bool LastVersion)
		{
			try
			{
				if (dr[ColName] != null)
				{
					// The trimmed value is written back first, so only a value that is 13
					// characters after trimming is encrypted; any other length is only trimmed.
					dr[ColName] = dr[ColName].ToString().Trim();
					if (dr[ColName].ToString().Length == 13)
					{
						if (LastVersion)
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
						else
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + provider.EncryptString(dr[ColName].ToString().Substring(7, 6), null);
					}
				}
			}
			catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
			{
				return dr;
			}

			return dr;
		}		
		
				
		/// <summary>
		/// 최대 길이의 항목을 암호화한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _EncoderString(string data, bool LastVersion)
		{
			if (!string.IsNullOrEmpty(data))
			{
				// Whole-string encryption where LastVersion chooses between the base provider's
				// static Version and the default version; null or empty input is returned
				// unchanged.
				if (LastVersion)
					return provider.EncryptString(data, null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
				else
					return provider.EncryptString(data, null);
			}
			return data;
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static string _EncoderString(string data, int StartIndex, bool LastVersion)
		{
			if (!string.IsNullOrEmpty(data) && data.Length > StartIndex)
			{
				// StartIndex split with the same LastVersion choice; input not longer than
				// StartIndex is returned unchanged.
				if (LastVersion)
					return data.Substring(0, StartIndex) + provider.EncryptString(data.Substring(StartIndex, data.Length - StartIndex), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
				else
					return data.Substring(0, StartIndex) + provider.EncryptString(data.Substring(StartIndex, data.Length - StartIndex), null);
			}

			return data;
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static void _EncoderString(ref System.Data.DataTable dt, string ColName, int StartIndex, bool LastVersion)
		{
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					// In-place table form of the LastVersion StartIndex encoder; a
					// CryptographyException leaves that row unchanged.
					if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
					{
						if (LastVersion)
							dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
						else
							dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// 코드 항목을 암호화 한다.
		/// [MSSQL] 스마트A, B, C 암호화 항목 VERSION 4 (앞에 '!@' 4자리 & '#@' [ 'B' or 'A'] & '#$' [ 'A' or 'C'] 붙음 : DEBUG VERSION일 경우 99)
		/// [MSSQL] 업데이트 할때만 필터링하는 용도로  사용할 것
		/// [MySQL] Default 2 사용.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		public static System.Data.DataRow _EncoderString(System.Data.DataRow dr, string ColName, int StartIndex, bool LastVersion)
		{
			try
			{
				// Row form of the LastVersion StartIndex encoder; the catch below takes any
				// exception and returns the row as it stands.
				if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
				{
					if (LastVersion)
						dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null, Melralia.Security.Cryptography.iPlus.CryptProvider.Version);
					else
						dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + provider.EncryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
				}
			}
			catch
			{
				return dr;
			}

			return dr;
		}

		public static System.Data.DataRow _EncoderString(System.Data.DataRow dr, string ColName, int StartIndex, char version)
		{
			try
			{
				// Delegates to the versioned StartIndex string encoder; any exception returns the
				// row, with the value unchanged if the encoder threw.
				if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
				{
					dr[ColName] = _EncoderString(dr[ColName].ToString(), StartIndex, version);
				}
			}
			catch
			{
				return dr;
			}

			return dr;
		}
		#endregion
		
		#endregion
		
		#region Decoder 
		
		#region SOCIALDecoder
		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _DecoderSOCIAL(string data)
		{
			// Only values longer than 13 characters are treated as encrypted and decoded from
			// index 7 on; a plain 13-character value comes back unchanged. No trim is done here,
			// unlike the ref overload.
			if (!string.IsNullOrEmpty(data) && data.Length > 13)
			{
				return _DecoderString(data, 7);
			}
			else
			{
				return data;
			}
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static void _DecoderSOCIAL(ref string data)
		{
			if (!string.IsNullOrEmpty(data))
			{
				// The trimmed value is assigned back to the caller's variable even when it is not
				// long enough to decode.
				data = data.Trim();

				if (data.Length > 13)
				{
					data = _DecoderString(data, 7);
				}
			}
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <returns></returns>
		public static System.Data.DataTable _DecoderSOCIAL(System.Data.DataTable dt, string ColName)
		{
			string companyName = "";
			// Captures the current call stack so the module that led to this call can be
			// identified by file name.
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
			System.Diagnostics.StackFrame[] sfs = st.GetFrames();

			//스택프레임에서 MethodBase를 이용해서 DLL명을 체크
			foreach (System.Diagnostics.StackFrame sf in sfs)
			{
				System.Reflection.MethodBase mb = sf.GetMethod();

				foreach (string str in MenuIDS)
				{
					// Frames are scanned from the innermost outward; the first module name
					// containing any MenuIDS entry is kept in its upper-cased form, and both loops
					// stop there.
					if (mb.Module.Name.ToUpper().Contains(str))
					{
						companyName = mb.Module.Name.ToUpper(); break;
					}
				}
				if (companyName != "")
					break;
			}

			// That one module is matched by the scan but is then cleared, so it takes the V3-only
			// path like callers with no matching module.
			if (companyName == "DIALOG.ActTaxModify.SuperPlus.dll".ToUpper())
				companyName = "";

			// A fresh V2 provider is created for each call and used only when a matched module is
			// absent from m_Access.
			Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();

			bool bResult = false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = "";

						// Provider choice: no matched module or a module registered through
						// SetAccess decrypts with V3, and a matched but unregistered module
						// decrypts with V2. This choice is repeated for the retry below.
						if (companyName != "")
						{
							//메뉴ID가 있으면 V3, V2로 복호화
							//1차
							if (m_Access.Contains(companyName))
								data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
							else
							{
								//2차
								data = providerV2.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

							}
						}
						else
						{
							//메뉴ID가 없으면 V3으로만 복호화
							data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
						}

						// data must be longer than 5 characters for the 5-character comparison
						// below to be valid; values whose tail does not begin with "!@", "#@" or
						// "$@" skip the marker check.
						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								// The flag is raised only when the decrypted text still begins
								// with the same 5 characters as the ciphertext tail.
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										// For a "#@B@#" tail that is not followed by another "#",
										// every occurrence is swapped to "#@A@#" and the value is
										// decrypted again. The flag is raised only if that retry
										// also keeps its marker, and the retry result is written
										// back either way.
										string tmpD = tmpData.Replace("#@B@#", "#@A@#");
										if (companyName != "")
										{
											//메뉴ID가 있으면 V3, V2로 복호화
											//1차
											if (m_Access.Contains(companyName))
												data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
											else
											{
												//2차
												data = providerV2.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);

											}
										}
										else
										{
											//메뉴ID가 없으면 V3으로만 복호화
											data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
										}

										if (tmpD.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						// The first 7 characters of the stored value stay as they are and the
						// decrypted tail replaces the rest.
						dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
							data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			// ShowMsg runs at most once per call, after all rows, no matter how many rows raised
			// the flag.
			if (bResult)
				ShowMsg();

			return dt;
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		/// <returns></returns>
		public static System.Data.DataRow _DecoderSOCIAL(System.Data.DataRow dr, string ColName)
		{
			// Row form: values longer than 13 are decoded from index 7 by the StartIndex row
			// decoder, which uses only V3 and does not catch CryptographyException.
			if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
			{

				dr = _DecoderString(dr, ColName, 7);
			}
			return dr;
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		public static void _DecoderSOCIAL(ref System.Data.DataTable dt, string ColName)
		{
			// In-place twin of the table decoder above, with the same stack scan, V3/V2 choice,
			// marker retry and single ShowMsg call; the caller's table rows are rewritten and
			// nothing is returned.
			string companyName = "";
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
			System.Diagnostics.StackFrame[] sfs = st.GetFrames();

			//스택프레임에서 MethodBase를 이용해서 DLL명을 체크
			foreach (System.Diagnostics.StackFrame sf in sfs)
			{
				System.Reflection.MethodBase mb = sf.GetMethod();

				foreach (string str in MenuIDS)
				{
					if (mb.Module.Name.ToUpper().Contains(str))
					{
						companyName = mb.Module.Name.ToUpper(); break;
					}
				}
				if (companyName != "")
					break;
			}

			if (companyName == "DIALOG.ActTaxModify.SuperPlus.dll".ToUpper())
				companyName = "";

			Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();

			bool bResult = false;

			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = "";

						if (companyName != "")
						{
							//메뉴ID가 있으면 V3, V2로 복호화
							//1차
							if (m_Access.Contains(companyName))
								data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
							else
							{
								//2차
								data = providerV2.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

							}
						}
						else
						{
							//메뉴ID가 없으면 V3으로만 복호화
							data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
						}




						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmpD = tmpData.Replace("#@B@#", "#@A@#");
										if (companyName != "")
										{
											//메뉴ID가 있으면 V3, V2로 복호화
											//1차
											if (m_Access.Contains(companyName))
												data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
											else
											{
												//2차
												data = providerV2.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);

											}
										}
										else
										{
											//메뉴ID가 없으면 V3으로만 복호화
											data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
										}

										if (tmpD.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
							data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			if (bResult)
				ShowMsg();
		}

		/// <summary>
		/// 글자수 : 13
		/// Index 7번 부터 항목을 Decryption한다.
		/// 첫글자 마스크 '0' 가능. 
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <returns></returns>
		public static void _DecoderSOCIAL(ref System.Data.DataTable dt, string ColName, bool Masktype)
		{
			// Decrypts with V3 only, with no stack scan, using the same marker check and retry as
			// the other decoders.
			bool bResult = false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmp = tmpData.Replace("#@B@#", "#@A@#");
										data = provider.DecryptString(tmp.Substring(7, tmp.Length - 7), null);
										if (tmp.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						// With Masktype a "-" goes between the 7-character head and the decrypted
						// tail. Example: "ABCDEFG" plus a tail that decrypts to "HIJKLM" gives
						// "ABCDEFG-HIJKLM".
						if (Masktype)
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
								"-" +
								data;
						else
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
								data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
			if (bResult)
				ShowMsg();
		}

		/// <summary>
		/// Decodes two columns of each row with V3 and the marker check; one shared flag decides
		/// whether ShowMsg runs once after all rows.
		/// </summary>
		public static void _DecoderSOCIAL(ref System.Data.DataTable dt, string ColName1, string ColName2)
		{
			bool bResult = false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName1] != null && dr[ColName1].ToString().Length > 13)
					{
						string tmpData = dr[ColName1].ToString();
						string data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmp = tmpData.Replace("#@B@#", "#@A@#");
										data = provider.DecryptString(tmp.Substring(7, tmp.Length - 7), null);
										if (tmp.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}
						dr[ColName1] = dr[ColName1].ToString().Substring(0, 7) +
							data;
					}

					// The second column is handled only if the first did not throw; a
					// CryptographyException on the first column skips the second for that row.
					if (dr[ColName2] != null && dr[ColName2].ToString().Length > 13)
					{
						string tmpData = dr[ColName2].ToString();
						string data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmp = tmpData.Replace("#@B@#", "#@A@#");
										data = provider.DecryptString(tmp.Substring(7, tmp.Length - 7), null);
										if (tmp.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}
						dr[ColName2] = dr[ColName2].ToString().Substring(0, 7) +
							data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			if (bResult)
				ShowMsg();
		}

		/// <summary>
		/// Array form used by GROUP_BY and GROUP_BY_SUM: each listed column longer than 13 is
		/// decoded from index 7 with V3 only. An exception in one column stops the rest of that
		/// row's columns.
		/// </summary>
		public static void _DecoderSOCIAL(ref System.Data.DataTable dt, string[] Cols)
		{
			bool bResult = false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					foreach (string col in Cols)
					{
						if (dr[col] != null && dr[col].ToString().Length > 13)
						{
							string tmpData = dr[col].ToString();
							string data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

							if (tmpData.Length > 12 && data.Length > 5)
							{
								//스마트A,B,C
								if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
								{
									if (tmpData.Substring(7, 5) == data.Substring(0, 5))
									{
										//A
										if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
										{
											string tmp = tmpData.Replace("#@B@#", "#@A@#");
											data = provider.DecryptString(tmp.Substring(7, tmp.Length - 7), null);
											if (tmp.Substring(7, 5) == data.Substring(0, 5))
												bResult = true;
										}
										else
											bResult = true;
									}
								}
							}
							dr[col] = dr[col].ToString().Substring(0, 7) +
								data;
						}
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			if (bResult)
				ShowMsg();
		}

		public static void _DecoderSOCIAL(ref System.Data.DataRow dr, string ColName)
		{
			// Delegates to the StartIndex row decoder; the row object it returns is the same one,
			// assigned back through ref.
			if (dr[ColName] != null && dr[ColName].ToString().Length > 13 &&
				dr[ColName] != null && dr[ColName].ToString().Length > 13)
			{
				dr = _DecoderString(dr, ColName, 7);
			}
		}

		public static void _DecoderSOCIAL(ref Melralia.Interface.Data.IDataResult result, int tableIndex, string ColName)
		{
			// Same stack-scan and V3/V2 decoding as the DataTable overload, applied to the table
			// at tableIndex in the result's DataSet; an out-of-range index throws before any row
			// is handled.
			string companyName = "";
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
			System.Diagnostics.StackFrame[] sfs = st.GetFrames();

			//스택프레임에서 MethodBase를 이용해서 DLL명을 체크
			foreach (System.Diagnostics.StackFrame sf in sfs)
			{
				System.Reflection.MethodBase mb = sf.GetMethod();

				foreach (string str in MenuIDS)
				{
					if (mb.Module.Name.ToUpper().Contains(str))
					{
						companyName = mb.Module.Name.ToUpper(); break;
					}
				}
				if (companyName != "")
					break;
			}

			if (companyName == "DIALOG.ActTaxModify.SuperPlus.dll".ToUpper())
				companyName = "";
			
			Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();

			bool bResult = false;
			foreach (System.Data.DataRow dr in result.ResultDataSet.Tables[tableIndex].Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = "";

						if (companyName != "")
						{
							//메뉴ID가 있으면 V3, V2로 복호화
							//1차
							if (m_Access.Contains(companyName))
								data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
							else
							{
								//2차
								data = providerV2.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
								
							}
						}
						else
						{
							//메뉴ID가 없으면 V3으로만 복호화
							data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
						}
						

						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmpD = tmpData.Replace("#@B@#", "#@A@#");
										if (companyName != "")
										{
											//메뉴ID가 있으면 V3, V2로 복호화
											//1차
											if (m_Access.Contains(companyName))
												data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
											else
											{
												//2차
												data = providerV2.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);	
											}
										}
										else
										{
											//메뉴ID가 없으면 V3으로만 복호화
											data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
										}
										
										if (tmpD.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						dr[ColName] = dr[ColName].ToString().Substring(0, 7) + data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			if (bResult)
				ShowMsg();
		}
		public static void _DecoderSOCIAL(ref Melralia.Interface.Data.IDataResult result, int tableIndex, string ColName, bool Masktype)
		{
			// V3-only decoding of one table in the result, with the optional "-" between head and
			// tail as in the Masktype table overload.
			bool bResult = false;
			foreach (System.Data.DataRow dr in result.ResultDataSet.Tables[tableIndex].Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);

						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmp = tmpData.Replace("#@B@#", "#@A@#");
										data = provider.DecryptString(tmp.Substring(7, tmp.Length - 7), null);
										if (tmp.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						if (Masktype)
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + "-" + data;
						else
							dr[ColName] = dr[ColName].ToString().Substring(0, 7) + data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
			if (bResult)
				ShowMsg();
		}
		
		public static void _DecoderSOCIAL(ref System.Data.DataSet ds, int tableIndex, string ColName)
		{
			// DataSet counterpart of the stack-scanning decoder; it rewrites rows of
			// ds.Tables[tableIndex] in place.
			string companyName = "";
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
			System.Diagnostics.StackFrame[] sfs = st.GetFrames();

			//스택프레임에서 MethodBase를 이용해서 DLL명을 체크
			foreach (System.Diagnostics.StackFrame sf in sfs)
			{
				System.Reflection.MethodBase mb = sf.GetMethod();

				foreach (string str in MenuIDS)
				{
					if (mb.Module.Name.ToUpper().Contains(str))
					{
						companyName = mb.Module.Name.ToUpper(); break;
					}
				}
				if (companyName != "")
					break;
			}

			if (companyName == "DIALOG.ActTaxModify.SuperPlus.dll".ToUpper())
				companyName = "";

			Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();

			bool bResult = false;
			foreach (System.Data.DataRow dr in ds.Tables[tableIndex].Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > 13)
					{
						string tmpData = dr[ColName].ToString();
						string data = "";

						if (companyName != "")
						{
							//메뉴ID가 있으면 V3, V2로 복호화
							//1차
							if (m_Access.Contains(companyName))
								data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
							else
							{
								//2차
								data = providerV2.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
							}
						}
						else
						{
							//메뉴ID가 없으면 V3으로만 복호화
							data = provider.DecryptString(tmpData.Substring(7, tmpData.Length - 7), null);
						}


						if (tmpData.Length > 12 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(7, 2) == "!@" || tmpData.Substring(7, 2) == "#@" || tmpData.Substring(7, 2) == "$@")
							{
								if (tmpData.Substring(7, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(7, 5) == "#@B@#" && tmpData.Substring(7, 6) != "#@B@##")
									{
										string tmpD = tmpData.Replace("#@B@#", "#@A@#");
										if (companyName != "")
										{
											//메뉴ID가 있으면 V3, V2로 복호화
											//1차
											if (m_Access.Contains(companyName))
												data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
											else
											{
												//2차
												data = providerV2.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
											}
										}
										else
										{
											//메뉴ID가 없으면 V3으로만 복호화
											data = provider.DecryptString(tmpD.Substring(7, tmpD.Length - 7), null);
										}

										if (tmpD.Substring(7, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}

						dr[ColName] = dr[ColName].ToString().Substring(0, 7) +
							data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
			if (bResult)
				ShowMsg();

		}

		#endregion
		#region 코드 Decryption

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _DecoderString(string data)
		{
			// Decrypts the whole string. The flag is raised only if the ciphertext begins with a
			// marker that the regex accepts and the decrypted text keeps the same first 5
			// characters.
			bool bResult = false;
			if (!string.IsNullOrEmpty(data))
			{
				string decodeData = "";
				
				decodeData = provider.DecryptString(data, null);
				// \A anchors each pattern at the start: "!@", one digit, "@!"; or "#@", one
				// letter, "@#"; or "$@", one letter, "@$". Each marker is therefore 5 characters
				// long.
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\A!@\d@!|\A#@[a-zA-Z]@#|\A\$@[a-zA-Z]@\$");

				// The length tests come first so the 5-character substrings cannot run past the
				// end of either string.
				if (data.Length > 5
					&& decodeData.Length > 5
					&& regex.IsMatch(data)
					&& data.Substring(0, 5) == decodeData.Substring(0, 5))
				{
					
					//A //못찾을경우 B 버전으로 시도해본다.
					if (data.Substring(0, 5) == "#@B@#" && data.Substring(0, 6) != "#@B@##"
						&& !bResult)
					{
						// Same B-to-A retry as the table decoders; the retry's output is returned
						// even when its marker test fails.
						string tmp = data.Replace("#@B@#", "#@A@#");
						decodeData = provider.DecryptString(tmp, null);
						if (tmp.Substring(0, 5) == decodeData.Substring(0, 5))
							bResult = true;
					}
					else
						bResult = true;
				}
				// ShowMsg can run on every call that raises the flag; callers such as
				// _DecoderStringAll and _SHAEncoderString may therefore trigger it.
				if (bResult)
					ShowMsg();

				return decodeData;
			}

			return data;
		}

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string _DecoderString_NotMessage(string data)
		{
			// Plain whole-string decryption with no marker check and no ShowMsg call; null or
			// empty input is returned unchanged.
			if (!string.IsNullOrEmpty(data))
			{
				string decodeData = "";
				decodeData = provider.DecryptString(data, null);

				return decodeData;
			}

			return data;
		}

		public static string _DecoderStringAll(string data)
		{
		
			// Decrypts repeatedly until a pass changes nothing or the result no longer begins with
			// a marker.
			if (!string.IsNullOrEmpty(data))
			{
				string decodeData = "";
				decodeData = provider.DecryptString(data, null);
				
				// Each pass runs only while the last output differs from its input, is longer than
				// 5 characters and matches the marker regex. Each further pass goes through
				// _DecoderString, so every pass may show the message.
				for (System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\A!@\d@!|\A#@[a-zA-Z]@#|\A\$@[a-zA-Z]@\$");
					   data != decodeData
					   && decodeData.Length > 5
					   && regex.IsMatch(decodeData);
					   data = decodeData, decodeData = _DecoderString(decodeData)) ;
				return decodeData;
			}
			return data;
		}


		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="data"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static string _DecoderString(string data, int StartIndex)
		{
			// Keeps the first StartIndex characters and decrypts the rest with V3; input not
			// longer than StartIndex is returned unchanged.
			if (!string.IsNullOrEmpty(data) && data.Length > StartIndex)
			{
				string decodeData = "";

				//스마트 A,B,C
				decodeData = provider.DecryptString(data.Substring(StartIndex, data.Length - StartIndex), null);
				
				//스마트A,B,C
				if (data.Length > StartIndex + 5 && decodeData.Length > 5)
				{
					// The enclosing test keeps the 6-character check below in range. Unlike the
					// table decoders, ShowMsg is called directly here each time the marker test
					// passes, not through a flag.
					if (data.Substring(StartIndex, 2) == "!@"
						|| data.Substring(StartIndex, 2) == "#@"
						|| data.Substring(StartIndex, 2) == "$@")
					{
						if (data.Substring(StartIndex, 5) == decodeData.Substring(0, 5))
						{
							//A
							if (data.Substring(StartIndex, 5) == "#@B@#" && data.Substring(StartIndex, 6) != "#@B@##")
							{
								// The B-to-A swap covers the whole string, including the plain
								// head, but only the tail from StartIndex is decrypted again.
								string tmp = data.Replace("#@B@#", "#@A@#");
								decodeData = provider.DecryptString(tmp.Substring(StartIndex, tmp.Length - StartIndex), null);
								if (tmp.Substring(StartIndex, 5) == decodeData.Substring(0, 5))
									ShowMsg();
							}
							else
							{
								ShowMsg();
							}

						}
					}
				}

				// Example: StartIndex 3, "ABC" plus a ciphertext tail that decrypts to "12345"
				// gives "ABC12345".
				return data.Substring(0, StartIndex) + decodeData;
			}

			return data;
		}

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static System.Data.DataRow _DecoderString(System.Data.DataRow dr, string ColName, int StartIndex)
		{
			// 스마트 A,B,C
			bool bResult = false;
			
			// Nothing in this method catches CryptographyException, so a failed decryption reaches
			// the caller with the row unchanged.
			if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
			{
				string decodeData = "";
				string tmpData = dr[ColName].ToString();

				// 스마트 A,B,C
                decodeData = provider.DecryptString(tmpData.Substring(StartIndex, tmpData.Length - StartIndex), null);
                
	
                if (tmpData.Length > StartIndex + 5 && decodeData.Length > 5)
                {
                    //스마트A,B,C
                    if (tmpData.Substring(StartIndex, 2) == "!@"
                        || tmpData.Substring(StartIndex, 2) == "#@"
                        || tmpData.Substring(StartIndex, 2) == "$@")
                    {
                        if (tmpData.Substring(StartIndex, 5) == decodeData.Substring(0, 5))
                        {
                            //A
                            if (tmpData.Substring(StartIndex, 5) == "#@B@#" && tmpData.Substring(StartIndex, 6) != "#@B@##"
                                && !bResult)
                            {
                                // bResult is still false at this point, so the extra !bResult test
                                // above does not change the outcome.
                                string tmp = tmpData.Replace("#@B@#", "#@A@#");
                                decodeData = provider.DecryptString(tmp.Substring(StartIndex, tmp.Length - StartIndex), null);

                                if (tmp.Substring(StartIndex, 5) == decodeData.Substring(0, 5))
                                    bResult = true;
                            }
                            else
                            {
                                bResult = true;
                            }
                        }
                    }
                }


				// The head is taken from the stored value again, which is identical to tmpData
				// here.
				dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + decodeData;
			}

			if (bResult)
				ShowMsg();

			return dr;
		}

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static System.Data.DataTable _DecoderString(System.Data.DataTable dt, string ColName, int StartIndex)
		{
			//스마트 A,B,C
			string companyName = "";
			// The DataTable StartIndex decoder uses the same stack scan and V3/V2 rule as the
			// social table decoders, with StartIndex in place of 7.
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
			System.Diagnostics.StackFrame[] sfs = st.GetFrames();
			//스택프레임에서 MethodBase를 이용해서 DLL명을 체크
			foreach (System.Diagnostics.StackFrame sf in sfs)
			{
				System.Reflection.MethodBase mb = sf.GetMethod();

				foreach (string str in MenuIDS)
				{
					if (mb.Module.Name.ToUpper().Contains(str))
					{
						companyName = mb.Module.Name.ToUpper(); break;
					}
				}
				if (companyName != "")
					break;
			}
					
			if (companyName == "DIALOG.ActTaxModify.SuperPlus.dll".ToUpper())
				companyName = "";
			#region original code

			// One V2 provider per call, used only for matched modules that SetAccess did not
			// register.
			Melralia.Security.Cryptography.iPlus.V2.CryptProvider providerV2 = new Melralia.Security.Cryptography.iPlus.V2.CryptProvider();

			bool bResult = false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex) 
					{
						string tmpData = dr[ColName].ToString();
						string data = "";

						if (companyName != "")
						{
							//메뉴ID가 있으면 V3, V2로 복호화
							//1차
							if (m_Access.Contains(companyName))
								data = provider.DecryptString(tmpData.Substring(StartIndex, tmpData.Length - StartIndex), null);
							else
							{
								//2차
								data = providerV2.DecryptString(tmpData.Substring(StartIndex, tmpData.Length - StartIndex), null);

							}
						}
						else
						{
							//메뉴ID가 없으면 V3으로만 복호화
							data = provider.DecryptString(tmpData.Substring(StartIndex, tmpData.Length - StartIndex), null);
						}



						if (tmpData.Length > StartIndex + 5 && data.Length > 5)
						{
							//스마트A,B,C
							if (tmpData.Substring(StartIndex, 2) == "!@" || tmpData.Substring(StartIndex, 2) == "#@" || tmpData.Substring(StartIndex, 2) == "$@")
							{
								if (tmpData.Substring(StartIndex, 5) == data.Substring(0, 5))
								{
									//A
									if (tmpData.Substring(StartIndex, 5) == "#@B@#" && tmpData.Substring(StartIndex, 6) != "#@B@##")
									{
										string tmpD = tmpData.Replace("#@B@#", "#@A@#");
										if (companyName != "")
										{
											//메뉴ID가 있으면 V3, V2로 복호화
											//1차
											if (m_Access.Contains(companyName))
												data = provider.DecryptString(tmpD.Substring(StartIndex, tmpD.Length - StartIndex), null);
											else
											{
												//2차
												data = providerV2.DecryptString(tmpD.Substring(StartIndex, tmpD.Length - StartIndex), null);

											}
										}
										else
										{
											//메뉴ID가 없으면 V3으로만 복호화
											data = provider.DecryptString(tmpD.Substring(StartIndex, tmpD.Length - StartIndex), null);
										}
										

										if (tmpD.Substring(StartIndex, 5) == data.Substring(0, 5))
											bResult = true;
									}
									else
										bResult = true;
								}
							}
						}
						
						// The row gets the decrypted tail, the retry result for "#@B@#" values,
						// even when the marker check did not raise the flag.
						dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + data;
					}
				}
							
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}
			
			if (bResult)
				ShowMsg();
			return dt;
			#endregion
		}

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static void _DecoderString(ref System.Data.DataTable dt, string ColName, int StartIndex)
		{
			//스마트 A,B,C
			bool bResult = false;
			
			// In-place StartIndex table decoder with V3 only and the usual marker check; ShowMsg
			// runs at most once, after the loop.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
					{
						string tmpData = dr[ColName].ToString();
						string data = provider.DecryptString(tmpData.Substring(StartIndex, tmpData.Length - StartIndex), null);

                        if (tmpData.Length > StartIndex + 5 && data.Length > 5)
                        { 
						    //스마트A,B,C
                            if (tmpData.Substring(StartIndex, 2) == "!@" || tmpData.Substring(StartIndex, 2) == "#@" || tmpData.Substring(StartIndex, 2) == "$@")
                            {
                                if (tmpData.Substring(StartIndex, 5) == data.Substring(0, 5))
                                {
                                    //A
                                    if (tmpData.Substring(StartIndex, 5) == "#@B@#" && tmpData.Substring(StartIndex, 6) != "#@B@##")
                                    {
                                        string tmp = tmpData.Replace("#@B@#", "#@A@#");
                                        data = provider.DecryptString(tmp.Substring(StartIndex, tmp.Length - StartIndex), null);
                                        if (tmp.Substring(StartIndex, 5) == data.Substring(0, 5))
                                            bResult = true;
                                    }
                                    else
                                        bResult = true;
                                }
                            }

                        }
                        
						dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + data;
					}
				}
				catch (Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			if (bResult)
				ShowMsg();

		}

		/// <summary>
		/// 콤보박스등에서 암호화 된 값을 가져 올 경우 
		/// 암호를 풀어주는 Method
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="ColName"></param>
		/// <param name="StartIndex"></param>
		/// <returns></returns>
		public static System.Data.DataTable _DecoderString(System.Data.DataTable dt, string[] ColNames, int StartIndex)
		{
			#region ORIGINAL
			// Plain multi-column decryption with V3 and no marker check or ShowMsg; the same table
			// object is returned with its rows rewritten.
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				try
				{
					foreach (string ColName in ColNames)
					{
						if (dr[ColName] != null && dr[ColName].ToString().Length > StartIndex)
						{
							dr[ColName] = dr[ColName].ToString().Substring(0, StartIndex) + 
								provider.DecryptString(dr[ColName].ToString().Substring(StartIndex, dr[ColName].ToString().Length - StartIndex), null);
						}
					}
				}
				catch(Melralia.Exceptions.Cryptography.CryptographyException ex)
				{
					continue;
				}
			}

			return dt;

			#endregion
		}

		#endregion
		#endregion

		#region 회사 암호화 여부 체크
		
		/// <summary>
		/// 회사 암호화 여부 체크
		/// </summary>
		/// <param name="wcc"></param>
		/// <returns></returns>
		public static bool _암호화여부(Melralia.Interface.Business.IWorkspaceContext wcc, string cd_com)
		{
			
			//암호화 제외 제품코드 : 16, 32, 64, 128

			try
			{
                // The product codes 16, 32, 64 and 128 return false and any other value returns
                // true; any exception while reading the property also gives false.
                if (wcc.제품코드 == "16" || wcc.제품코드 == "32" || wcc.제품코드 == "64" || wcc.제품코드 == "128")
					return false;

				return true;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// 회사 암호화 여부 체크
        /// </summary>
        /// <param name="wcc"></param>
        /// <returns></returns>
        public static bool _암호화여부(Melralia.Interface.Business.IWorkspaceContext wcc)
        {

            //암호화 제외 제품코드 : 16, 32, 64, 128

            try
            {
                // Same product-code rule as the overload above.
                if (wcc.제품코드 == "16" || wcc.제품코드 == "32" || wcc.제품코드 == "64" || wcc.제품코드 == "128")
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
  
        #endregion

        public static void TXTLog(string strMsg)
        {
            // 1.Dir, File 명 셋팅
            try
            {
                // Log files go under a LOG folder in the application base directory, one file per
                // day named "SecurityHi_" plus the yyyy-MM-dd date and ".LOG".
                string logDir = System.AppDomain.CurrentDomain.BaseDirectory + "LOG\\";
                
                string logKind = ".LOG";
                DateTime now = System.DateTime.Now;
                string strDate = now.ToString("yyyy-MM-dd");
                string strLogFile = string.Format("{0}SecurityHi_{1}{2}", logDir, strDate, logKind);

                // 2.디렉토리 체크
                string dirname = System.IO.Path.GetDirectoryName(strLogFile);
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dirname);
                // The folder is created on first use, then read again so the Exists check below
                // sees the new folder.
                if (!di.Exists)
                {
                    // 3. 없으면 아래 Folder Create 시킴
                    di.Create();
                    di = new System.IO.DirectoryInfo(dirname);
                }

                // 4.파일에 로그메세지 씀
                if (di.Exists)
                {
                    System.IO.StreamWriter sw = System.IO.File.AppendText(strLogFile);
                    // The hour is put into the format string as literal digits, followed by minute
                    // and second specifiers; at 14:05:09 the format "14시mm분ss초" gives "14시05분09초".
                    string strTime = string.Format("{0}: {1}", now.ToString(now.Hour + "시mm분ss초"), strMsg);
                    sw.WriteLine(strTime);
                    // Any exception during logging is swallowed, so a failure to write never
                    // reaches the caller.
                    sw.Close();
                }
            }
            catch (System.Exception ex)
            {
            }

        }

        /// <summary>
        /// Shows the dialog only when CheckMsg finds no marker file newer than 24 hours.
        /// </summary>
        private static void ShowMsg()
        {
            if (CheckMsg())
            {
                string Location = System.Windows.Forms.Application.StartupPath;
                System.DateTime NowDate = System.DateTime.Now;
                // The new marker name is the current time as 14 digits, yyyyMMddHHmmss, which is
                // the layout CheckMsg parses back.
                string tmpFileName = System.IO.Path.Combine(Location, string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.DNMSG", NowDate.Year, NowDate.Month, NowDate.Day, NowDate.Hour, NowDate.Minute, NowDate.Second));

                // Every older marker file is deleted before the dialog appears. If the dialog is
                // cancelled or SHOWMSG is false, no marker remains, and the next flagged call
                // shows the dialog again.
                string[] FileNames = System.IO.Directory.GetFiles(Location, "*.DNMSG");

                foreach (string fileName in FileNames)
                {
                    System.IO.File.Delete(fileName);
                }

                Dlg_VERCHK_SMARTA dlg = new Dlg_VERCHK_SMARTA();
                // A marker is written only when the dialog returns OK and its SHOWMSG property is
                // true; that marker suppresses the dialog for the next 24 hours.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.SHOWMSG)
                {
                    System.IO.StreamWriter tmpWriter = System.IO.File.AppendText(tmpFileName);

                    tmpWriter.WriteLine("1");

                    tmpWriter.Close();
                }
            }
        }

        private static bool CheckMsg()
        {
            string Location = System.Windows.Forms.Application.StartupPath;
            System.DateTime NowDate = System.DateTime.Now;


            // With no usable marker file the reference time is two days ago, so the 24-hour test
            // below passes and the dialog is shown.
            DateTime SearchDate = NowDate.AddDays(-2);

            string[] FileNames = System.IO.Directory.GetFiles(Location, "*.DNMSG");
            {
                foreach (string fileName in FileNames)
                {
                    string fileDateTime = System.IO.Path.GetFileNameWithoutExtension(fileName);

                    // Only names of exactly 14 characters are parsed; when several exist, the last
                    // one returned by GetFiles sets the reference time. A 14-character name with
                    // non-digits makes int.Parse throw, and the exception leaves through ShowMsg.
                    if (fileDateTime.Length == 14)
                    {
                        //날짜 변환
                        int year = int.Parse(fileDateTime.Substring(0,4));
                        int month = int.Parse(fileDateTime.Substring(4,2));
                        int day = int.Parse(fileDateTime.Substring(6,2));
                        int hour = int.Parse(fileDateTime.Substring(8,2));
                        int minute = int.Parse(fileDateTime.Substring(10,2));
                        int second = int.Parse(fileDateTime.Substring(12, 2));

                        SearchDate = new DateTime(year,month,day,hour,minute,second);

                        
                    }
                }
            }

            TimeSpan timeDiff = (TimeSpan)(NowDate - SearchDate);

            // Example: a marker from 30 hours ago returns true; one from 10 hours ago returns
            // false.
            if (timeDiff.TotalHours > 24)
                return true;

            return false;
        }

		/// <summary>
		/// Group by Sum
		/// Group by Count
		/// </summary>
		/// <param name="srcTable"></param>
		/// <param name="GroupBYCols"></param>
		/// <param name="SumCols"></param>
		/// <returns></returns>
		public static System.Data.DataTable GROUP_BY_SUM(System.Data.DataTable srcTable, string[] GroupBYCols, string[] SumCols)
		{
			// The result starts as an empty copy of the source schema and collects one row per
			// distinct group key.
			System.Data.DataTable destTable = srcTable.Clone();

			// The grouping columns in the caller's source table are decrypted in place before
			// grouping, so the caller sees decrypted values afterwards.
			Security._DecoderSOCIAL(ref srcTable, GroupBYCols);

			foreach (System.Data.DataRow p_dr in srcTable.Rows)
			{
				string searchExpression = string.Empty;

				foreach (string col in GroupBYCols)
				{
					if (p_dr[col] != null)
					{
						if (searchExpression != "")
							searchExpression = searchExpression + " AND ";

						// Builds a DataTable.Select filter of the form "col = 'value'" joined with
						// AND; single quotes in values are doubled so a value such as O'Neil stays
						// one string literal.
						searchExpression = searchExpression + string.Format("{0} = '{1}'", col, p_dr[col].ToString().Replace("'", "''"));
					}
				}
				/******************************************
				 * Group By & Sum 하기 
				 * Row가 같은 것들을 가져온다. 
				 *****************************************/
				System.Data.DataRow[] dr = destTable.Select(searchExpression);

				// The first row of a new key is copied whole; later rows with the same key only
				// add their sum columns into that copy.
				if (dr == null || dr.Length == 0)
				{
					destTable.ImportRow(p_dr);
				}
				else
				{
					foreach (string col in SumCols)
					{
						decimal value = new decimal(0);
						decimal value2 = new decimal(0);

						// A value that does not parse as decimal counts as 0. Example: rows
						// (A,10), (A,5) and (B,3) give (A,15) and (B,3).
						try { value = decimal.Parse(dr[0][col].ToString()); }
						catch { value = new decimal(0); }

						try { value2 = decimal.Parse(p_dr[col].ToString()); }
						catch { value2 = new decimal(0); }

						value += value2;

						dr[0][col] = value;
					}
				}
			}

			return destTable;
		}

		/// <summary>
		/// Group by
		/// </summary>
		/// <param name="srcTable"></param>
		/// <param name="GroupBYCols"></param>
		/// <returns></returns>
		public static System.Data.DataTable GROUP_BY(System.Data.DataTable srcTable, string[] GroupBYCols)
		{
			// Distinct-by-key version of GROUP_BY_SUM: grouping columns are decrypted in place,
			// and the first row seen for each key is kept with its other columns as they were.
			System.Data.DataTable destTable = srcTable.Clone();

			Security._DecoderSOCIAL(ref srcTable, GroupBYCols);

			foreach (System.Data.DataRow p_dr in srcTable.Rows)
			{
				string searchExpression = string.Empty;

				foreach (string col in GroupBYCols)
				{
					if (p_dr[col] != null)
					{
						if (searchExpression != "")
							searchExpression = searchExpression + " AND ";

						searchExpression = searchExpression + string.Format("{0} = '{1}'", col, p_dr[col].ToString().Replace("'", "''"));
					}
				}
				/******************************************
				 * Group By 하기 
				 * Row가 같은 것들을 가져온다. 
				 *****************************************/
				System.Data.DataRow[] dr = destTable.Select(searchExpression);

				// Rows whose key already exists in the result are dropped without being combined.
				if (dr == null || dr.Length == 0)
				{
					destTable.ImportRow(p_dr);
				}
			}

			return destTable;
		}

		#region SHA-256 암호화 방식 추가
        /// <summary>
        /// 해시 문자열로 변환
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string _SHAEncoderString(string data)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(data))
                return data;

            // A value that already starts with "★§" and is longer than 2 characters is returned as
            // is, so an already hashed value is not hashed again.
            if (data.Length > 2 && data.Substring(0, 2) == "★§")
                return data;

            //암호화 하기 전에 무조건 앞에 붙어있는 태그가 있으면 걷어낸상태로 암호화
            data = _DecoderString(data);
            // The value is first passed through _DecoderString, which may show the dialog, and is
            // then upper-cased, so inputs that differ only in letter case give the same hash.
            data = data.ToUpper();

            System.Security.Cryptography.SHA256Managed objSHAManaged = new System.Security.Cryptography.SHA256Managed();
            // SHA-256 of the UTF-8 bytes, Base64-encoded; the 32-byte digest gives 44 characters,
            // so the returned value is 46 characters with the "★§" prefix.
            data = Convert.ToBase64String(objSHAManaged.ComputeHash(System.Text.Encoding.UTF8.GetBytes(data)));

            return "★§" + data;
        }

		public static string CheckPassword(string PassWord)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// bpass records the three character classes in order: digits, ASCII letters, and the
			// listed special characters.
			bool[] bpass = new bool[3];

			int cnt = 0;

			if (System.Text.RegularExpressions.Regex.IsMatch(PassWord, @"[0-9]"))
			{
				cnt++;
				bpass[0] = true;
			}

			if (System.Text.RegularExpressions.Regex.IsMatch(PassWord, @"[a-zA-Z]"))
			{
				cnt++;
				bpass[1] = true;
			}

			// Only the characters inside the brackets count as special; other symbols such as "?"
			// add to the length but to no class.
			if (System.Text.RegularExpressions.Regex.IsMatch(PassWord, @"[~!@\#$%\^&\*<>]"))
			{
				cnt++;
				bpass[2] = true;
			}

			// Two classes with at least 10 characters, or all three with at least 8, passes with
			// an empty string. Example: "abcdefgh12" has letters and digits and 10 characters, so
			// it passes.
			if ((cnt == 2 && PassWord.Length >= 10) || (cnt == 3 && PassWord.Length >= 8)) return "";


			// Example: "abc12345" has two classes but only 8 characters, so it gets the length
			// message plus the missing-special-character message. A one-class password of 10 or
			// more characters gets no length message, only the missing classes.
			if (PassWord.Length < 8 || (cnt <= 2 && PassWord.Length < 10))
				sb.AppendLine("길이 오류");

			if (!bpass[0])
				sb.AppendLine("숫자 누락");

			if (!bpass[1])
				sb.AppendLine("영문 누락");

			if (!bpass[2])
				sb.AppendLine("특수문자 누락");

			// Whenever a message was added, the two rule lines are appended after a blank line;
			// the caller treats any non-empty return as a failure.
			if (sb.Length != 0)
			{
				sb.AppendLine("");
				sb.AppendLine("*비밀번호 작성 규칙");
				sb.AppendLine("- (최소 10자리 이상) 영어 대문자, 소문자, 숫자, 특수문자 중 2종류 조합");
				sb.AppendLine("- (최소 8자리 이상) 영어 대문자, 소문자, 숫자, 특수문자 중 3종류 조합");
			}

			return sb.ToString();
		}
        #endregion
    }

}
