/*
 * Lets a user pick a certificate in a dialog, checks it with a remote service through
 * ServiceFactory.SendRetrieveData, and keeps what was picked in static fields. CheckRegisterCert,
 * CertVerification and CertInfo each show CertFormVM2 or CertVeriForm. They map its radio button
 * and PKCS check box to a kind code and a drive value, then return a one-row DataTable or an error
 * table from ServiceFactory.tTable. RegisterCertification shows the dialog again until the service
 * accepts the certificate, then fills the static fields read by the properties. It can also copy
 * the certificate folder under certTemp. GetCertList lists certificates from NPKI folders or a
 * PKCS#11 token without a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Interface;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Melralia.BravoVex.Scraping
{
	/// <summary>
	/// Stateless apart from its static fields, so every caller in the process shares one selected
	/// certificate.
	/// </summary>
	public sealed class EseroCertification
	{
		/// <summary>
		/// Selected-certificate values written by RegisterCertification and read through the
		/// matching properties; a cancel clears these from _cn through _SerialNumber to empty
		/// strings.
		/// </summary>
		private static string _cn;
		private static string _cnPassWord;
		private static string _TxagntMgntNo;
		private static string _TxagntMgntNoPassword;
		private static string _SerialNumber;
		private static string _USBCertPath;
		private static string _clientPath;
		/// <summary>
		/// Copy state taken from the form: when _isCopyCert is true, DeleteCopyCert removes the
		/// _CopyPath folder and resets the flag.
		/// </summary>
		private static string _CopyPath = string.Empty;
		private static string _CertBytePub = string.Empty;
		private static string _CertBytePri = string.Empty;
		private static bool _isCopyCert = false;
		/// <summary>
		/// Both log names are built once when the type initializes, so a process running past
		/// midnight keeps the earlier date in the file name.
		/// </summary>
		private static string strCertLogFileName = "C:\\certTemp\\log\\InterfaceCertCopyLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
		private static string strLogFileName = "C:\\certTemp\\log\\DZSF_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
		private static string strPreLog = "[UserName:" + Environment.UserName + "] [PID:" + Process.GetCurrentProcess().Id.ToString() + "]";
		/// <summary>
		/// Held between MutexLoad and MutexUnload; null when nothing is held.
		/// </summary>
		private static Mutex mutex = null;

		/// <summary>
		/// Win32 INI-file functions used by WriteINI and ReadINI.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
		public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

		[DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		public static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

		/// <summary>
		/// Set by a successful RegisterCertification and also by CertVerification.
		/// </summary>
		public static string ClientPath
		{
			get { return _clientPath; }
		}

		public static string CnPassWord
		{
			get { return _cnPassWord; }
		}

		public static string Cn
		{
			get { return _cn; }
		}

		public static string TxagntMgntNo
		{
			get { return _TxagntMgntNo; }
		}

		public static string TxagntMgntNoPassword
		{
			get { return _TxagntMgntNoPassword; }
		}

		public static string SerialNumber
		{
			get { return _SerialNumber; }
		}

		public static string USBCertPath
		{
			get { return _USBCertPath; }
		}

		/// <summary>
		/// Filled only when RegisterCertification runs with bCertFlag true; otherwise these keep
		/// earlier values.
		/// </summary>
		public static string CertBytePub
		{
			get { return _CertBytePub; }
		}

		public static string CertBytePri
		{
			get { return _CertBytePri; }
		}

		public static DataTable CheckRegisterCert()
		{
			return CheckRegisterCert(false);
		}

		/// <summary>
		/// Checks a chosen certificate with the service under code "75" and returns its name,
		/// expiry, issuer and the business number and user kind from the response; with bCertFlag
		/// the key strings are added as columns.
		/// </summary>
		public static DataTable CheckRegisterCert(bool bCertFlag)
		{
			string certGubun = string.Empty;
			string usbDrive = string.Empty;
			string cbCode = "75";
			string certName = string.Empty;
			// Nineteen positional request slots; every slot is reassigned on each attempt, so
			// values never leak from the first try into the second.
			object[] parameters = new string[19];
			DataTable result = null;
			DataTable certTable = new DataTable("인증서 정보 테이블");
			foreach (string column in new string[] { "인증서명", "만료일자", "발급기관", "사업자등록번호", "사용자구분", "인증서경로", "PublicKey", "PrivateKey" })
			{
				certTable.Columns.Add(column);
			}

			try
			{
				// A failed plug-in check is only acted on when neither named process is running;
				// in that case AutoInstall is launched. If the launch starts, or either process is
				// already running, the method carries on to the dialog.
				Checker.CheckActiveXControl("16960503-6001-4A72-934E-8696E91385E9", ERRMSG.EIE8002);
			}
			catch (Exception.InitPlugInException ex)
			{
				if (Process.GetProcessesByName("SOLNONEXMagicLineNP").Length == 0 && Process.GetProcessesByName("MagicLine4NX").Length == 0)
				{
					Logger.Instance.WriteException(ex);
					if (!AutoInstallRun("ml"))
					{
						return ServiceFactory.tTable("InitPlugInException", ERRMSG.EIE8002);
					}
				}
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				return ServiceFactory.tTable("System.Exception_1", ex.Message);
			}

			try
			{
				CertFormVM2 form = new CertFormVM2();
				form.fourStateTextButton1.Visible = false;
				form.Button1.Text = "인증서확인";
				form.label4.Text = "* 홈택스용 인증서를 사용하시기 바랍니다.";
				form.SetbVMCheck = false;
				form.SetCBCode = cbCode;
				form.SetiVisible = 1;
				form.SetCertCheck = true;
				form.SetbPKCS = bCertFlag;
				// A cancelled dialog yields an error table carrying ECE1018, the same code the
				// retry loop treats as retryable.
				if (form.ShowDialog() == DialogResult.Cancel)
				{
					return ServiceFactory.tTable("CannotLoginException", ERRMSG.ECE1018);
				}

				// Button 1 and 3 send no drive; button 2 sends the drive letter of the certificate
				// path, e.g. "E:\NPKI\..." gives root "E:\" and then "E:".
				if (form.GetCheckedRadioButton() == 1)
				{
					certGubun = "1";
					usbDrive = string.Empty;
				}
				else if (form.GetCheckedRadioButton() == 2)
				{
					certGubun = "2";
					usbDrive = Path.GetPathRoot(form._clientCertPath).Replace("\\", "");
				}
				else if (form.GetCheckedRadioButton() == 3)
				{
					certGubun = "3";
					usbDrive = string.Empty;
				}

				string publicKey = string.Empty;
				string privateKey = string.Empty;
				// The PKCS check box overrides the radio choice with kind "4"; with bCertFlag the
				// drive slot instead carries the two key strings joined by "⊥".
				if (form.GetPKCSCheckBox())
				{
					certGubun = "4";
					if (bCertFlag)
					{
						DZ_PKCS.GetCertFile(form._clientCertPath, ref publicKey, ref privateKey);
						usbDrive = publicKey + "⊥" + privateKey;
					}
				}

				// At most two requests: the first names the certificate by CertCn, the second by
				// CertCn_F, each as "name/enddate//serial". The second runs only if the first
				// fails with ECE1018, EIE2019 or ECE1024.
				for (int tryIndex = 0; tryIndex < 2; tryIndex++)
				{
					if (tryIndex == 0)
					{
						certName = form.CertCn + "/" + form.CertEndDate + "//" + form._SerialNumber;
					}
					else
					{
						certName = form.CertCn_F + "/" + form.CertEndDate + "//" + form._SerialNumber;
					}

					parameters[0] = "N";
					parameters[1] = "7";
					parameters[2] = cbCode;
					parameters[3] = "2";
					parameters[4] = certGubun;
					parameters[5] = "";
					parameters[6] = "";
					parameters[7] = certName;
					parameters[8] = form.CertPassword;
					parameters[9] = usbDrive;
					parameters[10] = "758";
					parameters[11] = form.TxagntMgntNo;
					parameters[12] = "";
					parameters[13] = "";
					parameters[14] = "";
					parameters[15] = "";
					parameters[16] = "";
					parameters[17] = "";
					parameters[18] = "";
					result = ServiceFactory.SendRetrieveData(parameters);

					// Success is judged by the first column's name: error tables from the service
					// have a name containing EXCEPTION.
					if (!result.Columns[0].ToString().ToUpper().Contains("EXCEPTION"))
					{
						// certName.Split('/')[0] strips the "/enddate//serial" suffix again,
						// leaving only the name used for this attempt.
						certTable.Rows.Add(new object[] { certName.Split('/')[0], form.CertEndDate, form.CaList, result.Rows[0]["사업자등록번호"].ToString(), result.Rows[0]["사용자구분"].ToString(), form._clientCertPath, publicKey, privateKey });
						if (!bCertFlag)
						{
							// Runs once because the break follows; without bCertFlag the key
							// columns are dropped so callers never see them.
							certTable.Columns.Remove("PublicKey");
							certTable.Columns.Remove("PrivateKey");
						}
						break;
					}

					string error = result.Rows[0][0].ToString().ToUpper();
					if ((error.Contains(ERRMSG.ECE1018) || error.Contains(ERRMSG.EIE2019) || error.Contains(ERRMSG.ECE1024)) && tryIndex == 0)
					{
						continue;
					}
					// Any other failure, or a retryable one on the second try, returns the
					// service's own error table instead of the certificate table.
					certTable = result;
					break;
				}
				return certTable;
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				// A date-parse failure, matched by its localized message text, is reported as
				// ESE5011 instead of the raw message.
				if (ex.Message.Contains("문자열이 유효한 DateTime으로 인식되지 않습니다"))
				{
					return ServiceFactory.tTable("SystemException", ERRMSG.ESE5011);
				}
				return ServiceFactory.tTable("System.Exception_2", ERRMSG.ESE5100 + ex.Message);
			}
		}

		public static DataTable CheckRegisterCert(string strBusinessNo)
		{
			return CheckRegisterCert(strBusinessNo, false);
		}

		/// <summary>
		/// Same flow as the code-"75" overload but under code "71", with a serial-number column and
		/// no business columns. It also accepts an optional business number.
		/// </summary>
		public static DataTable CheckRegisterCert(string strBusinessNo, bool bCertFlag)
		{
			string certGubun = string.Empty;
			string usbDrive = string.Empty;
			string cbCode = "71";
			string certName = string.Empty;
			object[] parameters = new string[19];
			DataTable result = null;
			DataTable certTable = new DataTable("인증서 정보 테이블");
			foreach (string column in new string[] { "인증서명", "만료일자", "발급기관", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
			{
				certTable.Columns.Add(column);
			}

			try
			{
				// Unlike the other overload, any plug-in failure here launches AutoInstall with
				// "xw" without looking for running processes.
				Checker.CheckActiveXControl("7E9FDB80-5316-11D4-B02C-00C04F0CD404", "");
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				if (!AutoInstallRun("xw"))
				{
					return ServiceFactory.tTable("InitPlugInException", ERRMSG.EIE8001);
				}
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				return ServiceFactory.tTable("System.Exception_1", ex.Message);
			}

			try
			{
				CertFormVM2 form = new CertFormVM2();
				form.fourStateTextButton1.Visible = false;
				form.Button1.Text = "인증서확인";
				form.label4.Text = "* 홈택스용 인증서를 사용하시기 바랍니다.";
				form.SetbVMCheck = false;
				form.SetCBCode = cbCode;
				form.SetiVisible = 2;
				form.SetCertCheck = true;
				form.SetbPKCS = bCertFlag;
				if (form.ShowDialog() == DialogResult.Cancel)
				{
					return ServiceFactory.tTable("CannotLoginException", ERRMSG.ECE1018);
				}

				if (form.GetCheckedRadioButton() == 1)
				{
					certGubun = "1";
					usbDrive = string.Empty;
				}
				else if (form.GetCheckedRadioButton() == 2)
				{
					certGubun = "2";
					usbDrive = Path.GetPathRoot(form._clientCertPath).Replace("\\", "");
				}
				else if (form.GetCheckedRadioButton() == 3)
				{
					certGubun = "3";
					usbDrive = string.Empty;
				}

				string publicKey = string.Empty;
				string privateKey = string.Empty;
				if (form.GetPKCSCheckBox())
				{
					certGubun = "4";
					if (bCertFlag)
					{
						DZ_PKCS.GetCertFile(form._clientCertPath, ref publicKey, ref privateKey);
						usbDrive = publicKey + "⊥" + privateKey;
					}
				}

				for (int tryIndex = 0; tryIndex < 2; tryIndex++)
				{
					if (tryIndex == 0)
					{
						certName = form.CertCn + "/" + form.CertEndDate + "//" + form._SerialNumber;
					}
					else
					{
						certName = form.CertCn_F + "/" + form.CertEndDate + "//" + form._SerialNumber;
					}

					parameters[0] = "N";
					parameters[1] = "7";
					parameters[2] = cbCode;
					parameters[3] = "2";
					parameters[4] = certGubun;
					parameters[5] = "";
					parameters[6] = "";
					parameters[7] = certName;
					parameters[8] = form.CertPassword;
					parameters[9] = usbDrive;
					parameters[10] = "";
					parameters[11] = form.TxagntMgntNo;
					parameters[12] = "";
					parameters[13] = "";
					parameters[14] = "";
					parameters[15] = strBusinessNo;
					parameters[16] = "";
					parameters[17] = "";
					parameters[18] = "";

					// With a business number the request is sent with "716" first and repeated
					// with "717" if the first cell contains "FALSE"; without one only "717" is
					// sent.
					if (!string.IsNullOrEmpty(strBusinessNo))
					{
						parameters[10] = "716";
						result = ServiceFactory.SendRetrieveData(parameters);
						if (result.Rows[0][0].ToString().Contains("FALSE"))
						{
							parameters[10] = "717";
							result = ServiceFactory.SendRetrieveData(parameters);
						}
					}
					else
					{
						parameters[10] = "717";
						result = ServiceFactory.SendRetrieveData(parameters);
					}

					if (!result.Columns[0].ToString().ToUpper().Contains("EXCEPTION"))
					{
						certTable.Rows.Add(new object[] { certName.Split('/')[0], form.CertEndDate, form.CaList, form._clientCertPath, publicKey, privateKey, form._SerialNumber });
						if (!bCertFlag)
						{
							certTable.Columns.Remove("PublicKey");
							certTable.Columns.Remove("PrivateKey");
						}
						break;
					}

					string error = result.Rows[0][0].ToString().ToUpper();
					if ((error.Contains(ERRMSG.ECE1018) || error.Contains(ERRMSG.EIE2019) || error.Contains(ERRMSG.ECE1024)) && tryIndex == 0)
					{
						continue;
					}
					certTable = result;
					break;
				}
				return certTable;
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				if (ex.Message.Contains("문자열이 유효한 DateTime으로 인식되지 않습니다"))
				{
					return ServiceFactory.tTable("SystemException", ERRMSG.ESE5011);
				}
				return ServiceFactory.tTable("System.Exception_2", ERRMSG.ESE5100 + ex.Message);
			}
		}

		public static DataTable GetCertList(string strDrive)
		{
			return GetCertList(strDrive, "1", false);
		}

		public static DataTable GetCertList(string strDrive, string strCertGubun)
		{
			return GetCertList(strDrive, strCertGubun, false);
		}

		/// <summary>
		/// Lists certificates without a dialog: kinds "1" and "2" scan NPKI folders on disk, kind
		/// "3" reads a PKCS#11 token, and any other kind is returned as a SystemException table.
		/// </summary>
		public static DataTable GetCertList(string strDrive, string strCertGubun, bool bCertFlag)
		{
			DataTable certTable = new DataTable("인증서 목록 테이블");
			foreach (string column in new string[] { "인증서명", "인증서F명", "발급일자", "만료일자", "발급기관명", "발급기관", "인증서종류", "인증서종류Code", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
			{
				certTable.Columns.Add(column);
			}

			try
			{
				string certDir = string.Empty;
				// Only the drive part is kept, e.g. "C:\NPKI" becomes "C:", so a path deeper than
				// the drive does not narrow the scan.
				string drive = string.IsNullOrEmpty(strDrive) ? string.Empty : strDrive.Split('\\')[0];
				if (strCertGubun == "1" || strCertGubun == "2")
				{
					// An empty drive or one on C: scans fixed locations instead of the given path.
					// These are Program Files, Program Files (x86) on 64-bit, and the LocalLow
					// folder beside the application-data folder on OS major version 6 or later.
					if (string.IsNullOrEmpty(strDrive) || drive.ToUpper().Contains("C:"))
					{
						certDir = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files";
						GetCertInfo(certDir, ref certTable);
						if (WinAPI.GetPlatform() == Base.Platform.X64)
						{
							certDir = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files (x86)";
							GetCertInfo(certDir, ref certTable);
						}
						if (Environment.OSVersion.Version.Major >= 6)
						{
							string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
							if (string.IsNullOrEmpty(appData))
							{
								// LocalLow is found as a sibling: the parent of
								// "...\AppData\Roaming" is "...\AppData", then "\LocalLow" is
								// appended.
								certDir = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName + "\\LocalLow";
							}
							else
							{
								certDir = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName + "\\LocalLow";
							}
							GetCertInfo(certDir, ref certTable);
						}
					}
					else
					{
						// Any other drive is scanned at its root, e.g. "E:" looks in "E:\NPKI".
						GetCertInfo(drive, ref certTable);
					}

					// Path and key columns are removed unless bCertFlag is set, so the disk result
					// has fewer columns than the token result.
					if (!bCertFlag)
					{
						certTable.Columns.Remove("인증서경로");
						certTable.Columns.Remove("PublicKey");
						certTable.Columns.Remove("PrivateKey");
					}
				}
				else if (strCertGubun == "3")
				{
					GetCertToken(strDrive, ref certTable);
				}
				else
				{
					throw new System.Exception("인증서 구분값이 잘못 입력되었습니다.");
				}
			}
			catch (Exception.ParseException ex)
			{
				Logger.Instance.WriteException(ex);
				certTable = ServiceFactory.tTable("ParseException", ex.Message);
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				certTable = ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
			}
			return certTable;
		}

		/// <summary>
		/// Uses only the first slot that has a token and opens a read-only session on it. Each
		/// certificate object becomes a row, with the folder-name, path and key columns left empty.
		/// </summary>
		private static void GetCertToken(string strToken, ref DataTable tTable)
		{
			List<Slot> slots = new Pkcs11("eTPKCS11.dll", false).GetSlotList(true);
			if (slots.Count == 0)
			{
				throw new System.Exception("보안토큰이 연결되어 있지 않습니다. 연결 후 다시 시도해 주시기 바랍니다.");
			}

			Session session = slots[0].OpenSession(true);
			List<ObjectAttribute> searchTemplate = new List<ObjectAttribute>();
			searchTemplate.Add(new ObjectAttribute(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));
			foreach (ObjectHandle handle in session.FindAllObjects(searchTemplate))
			{
				try
				{
					// Lets the form's message loop run between objects so the UI stays responsive
					// while the token is read.
					System.Windows.Forms.Application.DoEvents();
					X509Certificate2 cert = new X509Certificate2(session.GetAttributeValue(handle, new List<CKA>() { CKA.CKA_VALUE, CKA.CKA_ID })[0].GetValueAsByteArray());
					// Assumes the issuer's third comma part is the organization: for "CN=x, OU=y,
					// O=yessign, C=KR" index 2 is " O=yessign" and Substring(3) gives "yessign".
					string[] issuer = cert.Issuer.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					// Expired certificates are skipped; NotAfter equal to now counts as expired.
					if (cert.NotAfter <= DateTime.Now)
					{
						continue;
					}
					tTable.Rows.Add(new object[] { Parser.SubString(cert.SubjectName.Name.ToUpper(), "CN=", ","), "", cert.NotBefore.ToString("yyyy-MM-dd"), cert.NotAfter.ToString("yyyy-MM-dd"), caList(issuer[2].Substring(3)), issuer[2].Substring(3), certPolicyInfo(GetCertInfo(cert)), GetCertInfo(cert), "", "", "", cert.SerialNumber });
				}
				catch (CryptographicException ex)
				{
					Logger.Instance.WriteException(ex);
				}
			}
		}

		/// <summary>
		/// Walks &lt;dir&gt;\NPKI\&lt;issuer&gt;\USER\&lt;user&gt;\signCert.der and adds one row
		/// per unexpired certificate. The row carries the user folder as path and the key strings
		/// read from that folder.
		/// </summary>
		private static void GetCertInfo(string strCertDir, ref DataTable tTable)
		{
			string publicKey = string.Empty;
			string privateKey = string.Empty;
			string signCertPath = string.Empty;
			if (Directory.Exists(strCertDir + "\\NPKI"))
			{
				foreach (string caDir in Directory.GetDirectories(strCertDir + "\\NPKI"))
				{
					if (Directory.Exists(caDir + "\\USER"))
					{
						foreach (string userDir in Directory.GetDirectories(caDir + "\\USER"))
						{
							signCertPath = userDir + "\\signCert.der";
							if (File.Exists(signCertPath))
							{
								try
								{
									X509Certificate2 cert = new X509Certificate2(signCertPath);
									string[] issuer = cert.Issuer.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
									if (cert.NotAfter <= DateTime.Now)
									{
										continue;
									}

									string folderName = string.Empty;
									// The folder name is cut from the user folder path: between
									// "CN=" and "," when the path has a comma, between "CN=" and
									// "OU=" when it has "OU=", otherwise everything after
									// "\USER\".
									if (userDir.Contains(","))
									{
										folderName = Parser.SubString(userDir.ToUpper(), "CN=", ",");
									}
									else if (userDir.ToUpper().Contains("OU="))
									{
										folderName = Parser.SubString(userDir.ToUpper(), "CN=", "OU=");
									}
									else
									{
										folderName = userDir.Split(new string[] { "\\USER\\" }, StringSplitOptions.None)[1];
									}

									// publicKey and privateKey are shared across the loop and
									// refilled for each folder by this call before the row is
									// built.
									DZ_PKCS.GetCertFile(userDir, ref publicKey, ref privateKey);
									tTable.Rows.Add(new object[] { Parser.SubString(cert.SubjectName.Name.ToUpper(), "CN=", ","), folderName, cert.NotBefore.ToString("yyyy-MM-dd"), cert.NotAfter.ToString("yyyy-MM-dd"), caList(issuer[2].Substring(3)), issuer[2].Substring(3), certPolicyInfo(GetCertInfo(cert)), GetCertInfo(cert), userDir, publicKey, privateKey, cert.SerialNumber });
								}
								catch (System.Exception ex)
								{
									Logger.Instance.WriteException(ex);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the policy identifier text of the extension whose friendly name is "인증서 정책",
		/// taken from the multi-line formatted form up to the line break. With several matches the
		/// last wins, and with none the result is empty.
		/// </summary>
		private static string GetCertInfo(X509Certificate2 cert)
		{
			string policy = string.Empty;
			X509ExtensionEnumerator enumerator = cert.Extensions.GetEnumerator();
			while (enumerator.MoveNext())
			{
				X509Extension extension = enumerator.Current;
				AsnEncodedData data = new AsnEncodedData(extension.Oid, extension.RawData);
				if (extension.Oid.FriendlyName == "인증서 정책")
				{
					policy = Parser.SubString(data.Format(true), "Policy Identifier=", "\r\n");
				}
			}
			return policy;
		}

		/// <summary>
		/// Turns the issuer organization taken from the issuer string into a display name; unknown
		/// issuers give an empty string.
		/// </summary>
		private static string caList(string cast)
		{
			switch (cast)
			{
				case "CrossCert":
					return "한국전자인증";
				case "KICA":
					return "한국정보인증";
				case "KISA":
					return "한국인터넷진흥원";
				case "NCASign":
					return "NCASign";
				case "RootCA":
					return "RootCA";
				case "SignKorea":
					return "증권전산(코스콤)";
				case "TradeSign":
					return "한국무역정보통신";
				case "yessign":
					return "금융결제원";
				default:
					return "";
			}
		}

		/// <summary>
		/// Maps a policy identifier to a usage label; an identifier not listed is returned
		/// unchanged, so the kind column is never empty when a policy was found.
		/// </summary>
		private static string certPolicyInfo(string cast)
		{
			switch (cast)
			{
				case "1.2.410.200004.5.2.1.1":
				case "1.2.410.200004.5.1.1.7":
				case "1.2.410.200005.1.1.5":
				case "1.2.410.200004.5.4.1.2":
				case "1.2.410.200012.1.1.3":
					return "범용 법인";
				case "1.2.410.200004.5.2.1.2":
				case "1.2.410.200004.5.1.1.5":
				case "1.2.410.200005.1.1.1":
				case "1.2.410.200004.5.4.1.1":
				case "1.2.410.200012.1.1.1":
					return "범용 개인";
				case "1.2.410.200005.1.1.2":
					return "은행/신용카드/보험용 법인";
				case "1.2.410.200005.1.1.4":
				case "1.2.410.200004.5.2.1.7.1":
					return "은행/신용카드/보험용 개인";
				case "1.2.410.200004.5.4.1.101":
					return "은행 개인";
				case "1.2.410.200004.5.4.1.102":
					return "증권 개인";
				case "1.2.410.200005.1.1.6.8":
					return "전자세금용";
				default:
					return cast;
			}
		}

		public static DataTable CertVerification(bool bUserFlag)
		{
			return CertVerification(bUserFlag, "", true, false, "");
		}

		public static DataTable CertVerification(bool bUserFlag, string strDrive)
		{
			return CertVerification(bUserFlag, strDrive, true, false, "");
		}

		public static DataTable CertVerification(bool bUserFlag, string strDrive, bool bColor)
		{
			return CertVerification(bUserFlag, strDrive, bColor, false, "");
		}

		/// <summary>
		/// Shows CertVeriForm and returns the chosen certificate, password, kind name and drive
		/// without asking the service. Only _clientPath is stored, and a non-empty sPosition of any
		/// value centers the form.
		/// </summary>
		public static DataTable CertVerification(bool bUserFlag, string strDrive, bool bColor, bool bCertFlag, string sPosition = "")
		{
			string certGubun = string.Empty;
			string usbDrive = string.Empty;
			DataTable certTable = new DataTable("인증서 정보 테이블");
			foreach (string column in new string[] { "인증서명", "인증서비밀번호", "인증서구분", "USB드라이브", "인증서폴더명", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
			{
				certTable.Columns.Add(column);
			}

			CertVeriForm form = new CertVeriForm();
			form._strDrive = strDrive;
			if (!string.IsNullOrEmpty(sPosition))
			{
				form.StartPosition = FormStartPosition.CenterScreen;
			}

			try
			{
				form.SetbVMCheck = bColor;
				form.SetCertCheck = bUserFlag;
				form.SetbPKCS = bCertFlag;
				if (form.ShowDialog() == DialogResult.Cancel)
				{
					return ServiceFactory.tTable("CannotLoginException", ERRMSG.ECE1018);
				}

				if (form.GetCheckedRadioButton() == 1)
				{
					certGubun = "1";
					usbDrive = string.Empty;
				}
				else if (form.GetCheckedRadioButton() == 2)
				{
					certGubun = "2";
					usbDrive = Path.GetPathRoot(form._clientCertPath).Replace("\\", "");
				}
				else if (form.GetCheckedRadioButton() == 3)
				{
					certGubun = "3";
					usbDrive = string.Empty;
				}

				string publicKey = string.Empty;
				string privateKey = string.Empty;
				// Unlike the check and register paths, the key strings go only into their own
				// columns here, not into the drive value.
				if (form.GetPKCSCheckBox())
				{
					certGubun = "4";
					if (bCertFlag)
					{
						DZ_PKCS.GetCertFile(form._clientCertPath, ref publicKey, ref privateKey);
					}
				}

				// The name column is "name/enddate" without the serial, and the kind column holds
				// 인증서구분.Name of the code rather than the code itself.
				certTable.Rows.Add(new object[] { form.CertCn + "/" + form.CertEndDate, form.CertPassword, 인증서구분.Name(certGubun), usbDrive, form.CertCn_F, form._clientCertPath, publicKey, privateKey, form._SerialNumber });
				_clientPath = form._clientCertPath;
				if (!bCertFlag)
				{
					certTable.Columns.Remove("인증서경로");
					certTable.Columns.Remove("PublicKey");
					certTable.Columns.Remove("PrivateKey");
				}
				return certTable;
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				if (ex.Message.Contains("문자열이 유효한 DateTime으로 인식되지 않습니다"))
				{
					return ServiceFactory.tTable("SystemException", ERRMSG.ESE5011);
				}
				return ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
			}
		}

		public static DataTable CertInfo(bool bUserFlag)
		{
			return CertInfo(bUserFlag, false);
		}

		/// <summary>
		/// Shows CertFormVM2 under code "71" and returns the selection, including the agent number,
		/// without contacting the service. bUserFlag selects visibility mode 2 instead of 1.
		/// </summary>
		public static DataTable CertInfo(bool bUserFlag, bool bCertFlag)
		{
			string certGubun = string.Empty;
			string usbDrive = string.Empty;
			DataTable certTable = new DataTable("인증서 정보 테이블");
			foreach (string column in new string[] { "인증서명", "인증서비밀번호", "세무대리관리번호", "인증서구분", "USB드라이브", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
			{
				certTable.Columns.Add(column);
			}

			CertFormVM2 form = new CertFormVM2();
			try
			{
				form.fourStateTextButton1.Visible = false;
				form.label4.Text = "* 이세로에 등록된 인증서를 사용하시기 바랍니다.";
				form.SetbVMCheck = true;
				form.SetCBCode = "71";
				form.SetCertCheck = true;
				form.SetbPKCS = bCertFlag;
				if (bUserFlag)
				{
					form.SetiVisible = 2;
				}
				else
				{
					form.SetiVisible = 1;
				}

				if (form.ShowDialog() == DialogResult.Cancel)
				{
					return ServiceFactory.tTable("CannotLoginException", ERRMSG.ECE1018);
				}

				if (form.GetCheckedRadioButton() == 1)
				{
					certGubun = "1";
					usbDrive = string.Empty;
				}
				else if (form.GetCheckedRadioButton() == 2)
				{
					certGubun = "2";
					usbDrive = Path.GetPathRoot(form._clientCertPath).Replace("\\", "");
				}
				else if (form.GetCheckedRadioButton() == 3)
				{
					certGubun = "3";
					usbDrive = string.Empty;
				}

				string publicKey = string.Empty;
				string privateKey = string.Empty;
				if (form.GetPKCSCheckBox())
				{
					certGubun = "4";
					if (bCertFlag)
					{
						DZ_PKCS.GetCertFile(form._clientCertPath, ref publicKey, ref privateKey);
					}
				}

				certTable.Rows.Add(new object[] { form.CertCn + "/" + form.CertEndDate, form.CertPassword, form.TxagntMgntNo, certGubun, usbDrive, form._clientCertPath, publicKey, privateKey, form._SerialNumber });
				if (!bCertFlag)
				{
					certTable.Columns.Remove("인증서경로");
					certTable.Columns.Remove("PublicKey");
					certTable.Columns.Remove("PrivateKey");
				}
				return certTable;
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				if (ex.Message.Contains("문자열이 유효한 DateTime으로 인식되지 않습니다"))
				{
					return ServiceFactory.tTable("SystemException", ERRMSG.ESE5011);
				}
				return ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
			}
		}

		/// <summary>
		/// Repeats the dialog until the service accepts a certificate, then stores the selection in
		/// the static fields and returns the form's certificate. It returns null on cancel, on
		/// declining the plug-in prompt, or when strCode is not "71"/"75" or Gubun is not "1", "2"
		/// or "3".
		/// </summary>
		public static X509Certificate2 RegisterCertification(string strCode, string Gubun, bool bCheck, int iFlag, bool bCertFlag)
		{
			X509Certificate2 cert = null;
			string copyPath = string.Empty;
			string certCode = string.Empty;
			string usbDrive = string.Empty;
			string certName = string.Empty;
			string visibleFlag = string.Empty;
			object[] parameters = new string[19];
			string publicKey = string.Empty;
			string privateKey = string.Empty;
			CertFormVM2 form;

			try
			{
				// Gubun "1" shows visibility mode 1 and "2" or "3" mode 3; any other value leaves
				// the flag empty, which makes the loop return null at once.
				switch (Gubun)
				{
					case "1":
						visibleFlag = "1";
						break;
					case "2":
					case "3":
						visibleFlag = "3";
						break;
				}

				while (true)
				{
					form = new CertFormVM2();
					if ((strCode != "71" && strCode != "75") || (visibleFlag != "1" && visibleFlag != "3"))
					{
						return cert;
					}
					certCode = "00";

					form.SetbVMCheck = bCheck;
					form.SetCBCode = strCode;
					form.SetiVisible = int.Parse(visibleFlag);
					form.SetbPKCS = bCertFlag;
					// iFlag values other than 0 and 1 leave SetCertCheck at the form's default.
					if (iFlag == 0)
					{
						form.SetCertCheck = false;
					}
					else if (iFlag == 1)
					{
						form.SetCertCheck = true;
					}

					// Cancel clears the selection fields but leaves _clientPath, _USBCertPath and
					// the key strings as they were.
					if (form.ShowDialog() == DialogResult.Cancel)
					{
						_cn = string.Empty;
						_cnPassWord = string.Empty;
						_TxagntMgntNo = string.Empty;
						_TxagntMgntNoPassword = string.Empty;
						_SerialNumber = string.Empty;
						return null;
					}

					if (form.GetCheckedRadioButton() == 1)
					{
						usbDrive = string.Empty;
					}
					else if (form.GetCheckedRadioButton() == 2)
					{
						usbDrive = Path.GetPathRoot(form._clientCertPath).Replace("\\", "");
					}
					else if (form.GetCheckedRadioButton() == 3)
					{
						usbDrive = string.Empty;
					}

					if (form._isTakeCert)
					{
						_isCopyCert = form._isTakeCert;
						_CopyPath = form._createCopyPath;
					}
					else
					{
						_isCopyCert = false;
						_CopyPath = string.Empty;
					}

					publicKey = string.Empty;
					privateKey = string.Empty;
					if (form.GetPKCSCheckBox())
					{
						if (bCertFlag)
						{
							DZ_PKCS.GetCertFile(form._clientCertPath, ref publicKey, ref privateKey);
							usbDrive = publicKey + "⊥" + privateKey;
						}
					}

					DataTable result = null;
					for (int tryIndex = 0; tryIndex < 2; tryIndex++)
					{
						if (tryIndex == 0)
						{
							certName = form.CertCn + "/" + form.CertEndDate + "//" + form._SerialNumber;
						}
						else
						{
							certName = form.CertCn_F + "/" + form.CertEndDate + "//" + form._SerialNumber;
						}

						parameters[0] = "N";
						parameters[1] = "7";
						parameters[2] = strCode;
						parameters[3] = "2";
						parameters[4] = "4";
						parameters[5] = "";
						parameters[6] = "";
						parameters[7] = certName;
						parameters[8] = form.CertPassword;
						parameters[9] = usbDrive;
						parameters[10] = certCode;
						// The agent number and its password travel together in one slot, joined by
						// "⊥".
						parameters[11] = form.TxagntMgntNo + "⊥" + form.TxagntMgntNoPassword;
						parameters[12] = "";
						parameters[13] = "";
						parameters[14] = "";
						parameters[15] = "";
						parameters[16] = "";
						parameters[17] = "";
						parameters[18] = "";
						result = ServiceFactory.SendRetrieveData(parameters);

						// Stops after a success or the second try; after a first failure it
						// retries only for ECE1018, EIE2019, ECE1024 or ECE1037 and stops at once
						// for anything else.
						if (!result.TableName.Contains("ERROR") || tryIndex == 1)
						{
							break;
						}
						string error = result.Rows[0][0].ToString().ToUpper();
						if (!error.Contains(ERRMSG.ECE1018) && !error.Contains(ERRMSG.EIE2019) && !error.Contains(ERRMSG.ECE1024) && !error.Contains(ERRMSG.ECE1037))
						{
							break;
						}
					}

					if (!result.TableName.Contains("ERROR"))
					{
						break;
					}

					// A missing plug-in offers to open the site for the code. Yes starts the
					// browser and shows the dialog again; No clears the selection, removes any
					// copy and returns null.
					if (result.Rows[0][0].ToString().Contains(ERRMSG.EIE8001) || result.Rows[0][0].ToString().Contains(ERRMSG.EIE8002))
					{
						string siteName = CB코드.Name(strCode);
						string message = string.Format("{0} 사이트 보안 모듈이 설치되어 있지 않습니다.", siteName) + Environment.NewLine
							+ string.Format("{0} 사이트에 접속하여 보안 모듈을 설치하여 주십시오.", siteName) + Environment.NewLine
							+ string.Format("{0} 사이트로 이동하시겠습니까?", siteName);
						if (MessageBox.Show(message, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							Process browser = new Process();
							browser.StartInfo.FileName = "iexplore";
							if (strCode == "71")
							{
								browser.StartInfo.Arguments = "http://www.esero.go.kr/";
							}
							else if (strCode == "75")
							{
								browser.StartInfo.Arguments = "http://www.hometax.go.kr/";
							}
							browser.Start();
						}
						else
						{
							_cn = string.Empty;
							_cnPassWord = string.Empty;
							_TxagntMgntNo = string.Empty;
							_TxagntMgntNoPassword = string.Empty;
							_SerialNumber = string.Empty;
							DeleteCopyCert();
							return null;
						}
					}
					else
					{
						// Other service errors are shown as text and the dialog comes back on the
						// next pass.
						MessageBox.Show(result.Rows[0][0].ToString());
					}
					// The copied certificate from the failed pass is removed before a new form is
					// created.
					DeleteCopyCert();
				}

				_clientPath = form._clientCertPath;
				// _cn keeps the name used by the last attempt, in the "name/enddate//serial" form,
				// which may be the CertCn_F variant.
				_cn = certName;
				_cnPassWord = form.CertPassword;
				_TxagntMgntNo = form.TxagntMgntNo;
				_TxagntMgntNoPassword = form.TxagntMgntNoPassword;
				cert = form._cert;
				_USBCertPath = usbDrive;
				_SerialNumber = form._SerialNumber;
				if (bCertFlag)
				{
					_CertBytePub = publicKey;
					_CertBytePri = privateKey;
				}
			}
			catch (COMException ex)
			{
				DeleteCopyCert();
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (Exception.InitPlugInException ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
			catch (System.Exception ex)
			{
				DeleteCopyCert();
				Logger.Instance.WriteException(ex);
				throw ex;
			}

			try
			{
				// With bCheck the top-level files of the chosen folder are copied to
				// "<root>certTemp\<folder name>", e.g. "C:\certTemp\abc" for a path ending in
				// "\abc".
				if (bCheck)
				{
					Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " === Interface 인증서 복사 시작 ===");
					copyPath = string.Format("{0}certTemp\\{1}", Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar), Path.GetFileName(_clientPath));
					CopyFolder(_clientPath, copyPath);

					// Spins on TickCount for about 1000 ms before the result flag is written.
					int startTick = Environment.TickCount;
					do
					{
					} while (Environment.TickCount - startTick <= 1000);

					string resultFile = string.Format("{0}certTemp\\ResultCopy.ini", Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar));
					// Writes [COPY] success=1 into certTemp\ResultCopy.ini on the same drive as
					// the copy.
					WriteINI("COPY", "success", "1", resultFile);
					DeleteCopyCert();
					Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " === Interface 인증서 복사 종료 ===");
				}
				return cert;
			}
			catch (System.Exception ex)
			{
				// On failure the partly copied folder is removed with its contents before the
				// error is logged and rethrown.
				if (Directory.Exists(copyPath))
				{
					Directory.Delete(copyPath, true);
				}
				DeleteCopyCert();
				Logger.Instance.WriteException(ex, strLogFileName);
				throw ex;
			}
		}

		public static X509Certificate2 RegisterCertification(string strCode, string Gubun, bool bCheck, int iFlag)
		{
			return RegisterCertification(strCode, Gubun, bCheck, iFlag, false);
		}

		public static X509Certificate2 RegisterCertification(string strCode, string Gubun, bool bCheck)
		{
			return RegisterCertification(strCode, Gubun, bCheck, 0, false);
		}

		public static X509Certificate2 RegisterCertification(string Gubun, bool bCheck)
		{
			return RegisterCertification("71", Gubun, bCheck, 0, false);
		}

		/// <summary>
		/// Rejects any null argument with ArgumentException, which is logged and rethrown, before
		/// the value is written.
		/// </summary>
		public static void WriteINI(string section, string key, string value, string m_ConfigurationFile)
		{
			try
			{
				if (section == null)
				{
					throw new ArgumentException();
				}
				if (key == null)
				{
					throw new ArgumentException();
				}
				if (value == null)
				{
					throw new ArgumentException();
				}
				if (m_ConfigurationFile == null)
				{
					throw new ArgumentException();
				}
				WritePrivateProfileString(section, key, value, m_ConfigurationFile);
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Reads into a 256-character buffer, so longer values come back cut short; a missing key
		/// yields the empty default.
		/// </summary>
		public static string ReadINI(string section, string key, string m_ConfigurationFile)
		{
			StringBuilder value = new StringBuilder(256);
			try
			{
				if (section == null)
				{
					throw new ArgumentException();
				}
				if (key == null)
				{
					throw new ArgumentException();
				}
				if (m_ConfigurationFile == null)
				{
					throw new ArgumentException();
				}
				GetPrivateProfileString(section, key, string.Empty, value, 256, m_ConfigurationFile);
				if (value != null)
				{
					return value.ToString();
				}
				return string.Empty;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Does nothing unless a copy was recorded. If deleting fails, the flag stays set and the
		/// error is wrapped as "Cert File Delete Error".
		/// </summary>
		private static void DeleteCopyCert()
		{
			try
			{
				if (_isCopyCert)
				{
					Directory.Delete(_CopyPath, true);
					_isCopyCert = false;
				}
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException("Cert File Delete Error", ex);
				throw new System.Exception("Cert File Delete Error", ex);
			}
		}

		/// <summary>
		/// Copies only files directly inside SourceFolder, overwriting existing ones; subfolders
		/// are not copied. The destination is created on the first file, so an empty source creates
		/// nothing.
		/// </summary>
		private static void CopyFolder(string SourceFolder, string DestFolder)
		{
			foreach (string sourceFile in Directory.GetFiles(SourceFolder))
			{
				if (!Directory.Exists(DestFolder))
				{
					Directory.CreateDirectory(DestFolder);
				}
				string fileName = Path.GetFileName(sourceFile);
				string destFile = Path.Combine(DestFolder, fileName);
				File.Copy(sourceFile, destFile, true);
				Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " - SourFile:" + sourceFile);
				Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " - DestFile:" + destFile);
			}
		}

		/// <summary>
		/// Returns the text after the first "=" of the first comma part containing "O=", e.g.
		/// "yessign" from " O=yessign"; "OU=" parts do not match. Returns empty if none matches.
		/// </summary>
		private static string GetIssuerName(string certIssuer)
		{
			string issuerName = string.Empty;
			foreach (string part in certIssuer.Split(','))
			{
				if (part.ToUpper().Contains("O="))
				{
					issuerName = part.Split('=')[1].Trim();
					break;
				}
			}
			return issuerName;
		}

		/// <summary>
		/// Returns true as soon as AutoInstall.exe starts, without waiting for it to finish; false
		/// only if starting throws.
		/// </summary>
		private static bool AutoInstallRun(string strGubun)
		{
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = Util.StartAssemblyPath() + "\\SBookScheduler\\AutoInstall\\AutoInstall.exe";
				process.StartInfo.Arguments = strGubun;
				process.Start();
				return true;
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex);
				return false;
			}
		}

		/// <summary>
		/// Opens the named global mutex and waits up to 5 seconds for it.
		/// </summary>
		private static void MutexLoad()
		{
			try
			{
				Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " - Mutex 설정 시작");
				mutex = new Mutex(false, "Global\\AutoClicCert");
				mutex.WaitOne(5000);
			}
			catch (AbandonedMutexException)
			{
				MutexUnload();
				mutex = new Mutex(false, "Global\\AutoClicCert");
				mutex.WaitOne(5000);
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex, strLogFileName);
				throw ex;
			}
		}

		/// <summary>
		/// Releases and closes the held mutex and clears the field, so a second call does nothing.
		/// </summary>
		private static void MutexUnload()
		{
			try
			{
				if (mutex != null)
				{
					mutex.ReleaseMutex();
					mutex.Close();
					mutex = null;
					Logger.Instance.WriteLine(strCertLogFileName, strPreLog + " - Mutex 해제 완료");
				}
			}
			catch (System.Exception ex)
			{
				Logger.Instance.WriteException(ex, strLogFileName);
				throw ex;
			}
		}
	}
}
