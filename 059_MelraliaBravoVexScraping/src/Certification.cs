/*
 * Finds the user's certificates and returns them as DataTable rows, either through a selection
 * dialog or by scanning disk folders and a hardware token. The three-argument GetCertInfo shows
 * CertVeriForm and turns the chosen certificate into one row. The GetCertList overloads and
 * GetForderCertList build a twelve-column table and fill it through the private folder scanner or
 * the PKCS#11 token reader. Both fill paths skip expired certificates and use the same helpers:
 * caList names the issuer from the third comma-separated part of the issuer name, and
 * certPolicyInfo labels the policy identifier. Failures are logged and mostly come back as error
 * tables from ServiceFactory.tTable; InitPlugInException is rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Interface;
using Melralia.BravoVex.Scraping.Exception;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.Common;
using System.Security.Cryptography.X509Certificates;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 인증서에 관련된 기능을 제공하는 Class
    /// </summary>
    public sealed class Certification
    {
        /// <summary>
        /// 사용자로 부터 인증서의 정보를 입력받아 DataTable에 담아 반환한다.
        /// </summary>
        /// <param name="strDrive">공인 인증서의 조회하기 위해 사용될 USB Drive(ex)'C:\\').</param>
        /// <param name="bCertFlag">인증서 PublicKey, PrivateKey 값 추가여부(True/False).</param>
        /// <returns>DataTable 인증서 데이터 테이블.</returns>
        public static DataTable GetCertInfo(string strDrive, bool bFlag, bool bCertFlag)
        {
            // The code stays empty unless the dialog reports radio button 1, 2 or 3 or the PKCS
            // box is ticked, and it is then passed through 인증서구분.Name for the row.
            string _strCertGubun = string.Empty;
            string _strDrive = string.Empty;
            DataTable _tTable = new DataTable("인증서 정보 테이블");

            // All nine columns are created up front so that the single row can be added by
            // position; the path and key columns are removed afterwards when bCertFlag is false.
            foreach (string item in new string[] { "인증서명", "인증서비밀번호", "인증서구분", "USB드라이브", "인증서폴더명", "인증서경로", "PublicKey", "PrivateKey", "일련번호"})
            {
                _tTable.Columns.Add(item);
            }

            CertVeriForm certVeriForm = new CertVeriForm();
            // The form gets an empty drive for a null or empty argument or for any value whose
            // upper-cased text contains a C. Otherwise only the first path segment plus a
            // backslash is kept, so E:\certs becomes E:\.
            if (string.IsNullOrEmpty(strDrive) || strDrive.ToUpper().Contains("C"))
            {
                certVeriForm._strDrive = string.Empty;
            }
            else
            {
                certVeriForm._strDrive = strDrive.Split('\\')[0] + "\\";
            }

            try
            {
                // The three flags are set before ShowDialog so they are in place while the modal
                // dialog runs.
                certVeriForm.SetbVMCheck = bFlag;
                certVeriForm.SetCertCheck = true;
                certVeriForm.SetbPKCS = bCertFlag;

                // Cancel ends the call with a CannotLoginException error table instead of
                // throwing.
                if (certVeriForm.ShowDialog() == DialogResult.Cancel)
                {
                    return ServiceFactory.tTable("CannotLoginException", ERRMSG.ECE1018);
                }
                else
                {
                     // The form is asked for the checked button in each branch; a value other than
                     // 1, 2 or 3 leaves both the code and the drive empty.
                     if (certVeriForm.GetCheckedRadioButton() == 1)
                     {
                         _strCertGubun = "1";
                         _strDrive = string.Empty;
                     }
                     else if (certVeriForm.GetCheckedRadioButton() == 2)
                     {
                         _strCertGubun = "2";
                         // For button 2 the drive column holds the root of the chosen certificate
                         // path without its backslash, so E:\NPKI\... gives E:.
                         _strDrive = System.IO.Path.GetPathRoot(certVeriForm._clientCertPath).Replace("\\", "");
                     }
                     else if (certVeriForm.GetCheckedRadioButton() == 3)
                     {
                         _strCertGubun = "3";
                         _strDrive = string.Empty;
                     }

                     string _publicKey = string.Empty;
                     string _privateKey = string.Empty;
                     // A ticked PKCS box overrides the radio choice with code 4. The key strings
                     // are read from the certificate path only when bCertFlag asks for them;
                     // otherwise they stay empty.
                     if (certVeriForm.GetPKCSCheckBox())
                     {
                         _strCertGubun = "4";

                         if (bCertFlag)
                         {
                             DZ_PKCS.GetCertFile(certVeriForm._clientCertPath, ref _publicKey, ref _privateKey);
                         }
                     }
                     // The values follow the column order above, and the first column joins the
                     // certificate CN and its end date with a slash.
                     _tTable.Rows.Add(
                             certVeriForm.CertCn + "/" + certVeriForm.CertEndDate,
                             certVeriForm.CertPassword,
                             인증서구분.Name(_strCertGubun),
                             _strDrive,
                             certVeriForm.CertCn_F,
                             certVeriForm._clientCertPath,
                             _publicKey,
                             _privateKey,
                             certVeriForm._SerialNumber
                         );
                     
                     // Columns are removed after the row is added, so the result has six columns
                     // when bCertFlag is false and nine when it is true.
                     if (!bCertFlag)
                     {
                         _tTable.Columns.Remove("인증서경로");
                         _tTable.Columns.Remove("PublicKey");
                         _tTable.Columns.Remove("PrivateKey");
                     }

                    return _tTable;
                 }
            }
            catch (InitPlugInException initPlugInEx)
            {
                Logger.Instance.WriteException(initPlugInEx);
                throw initPlugInEx;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                // A date-parsing failure is recognised by matching a Korean message text and gets
                // its own error code. Any other exception returns the general code with the
                // exception message appended.
                if (ex.Message.Contains("문자열이 유효한 DateTime으로 인식되지 않습니다"))
                {
                    return ServiceFactory.tTable("SystemException", ERRMSG.ESE5011);
                }
                else
                {
                    return ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
                }
            }
        }

        public static DataTable GetCertInfo(string strDrive, bool bFlag)
        {
            // Passes false for bCertFlag, so the path and key columns are dropped.
            return GetCertInfo(strDrive, bFlag, false);
        }

        public static DataTable GetCertInfo(string strDrive)
        {
            // Defaults bFlag to true and leaves out the path and key columns.
            return GetCertInfo(strDrive, true, false);
        }

        /// <summary>
        /// 사용할 수 있는 인증서 목록 조회
        /// </summary>
        /// <param name="strDrive">'C:\'(노트북,데스크탑), USB(Drive)</param>
        /// <returns>Data.DataTable 인증서 목록 데이터 테이블</returns>
        public static DataTable GetCertList(string strDrive)
        {
            // Uses location code 1 and drops the path and key columns.
            return GetCertList(strDrive, "1", false);
        }
        /// <summary>
        /// 사용할 수 있는 인증서 목록 조회
        /// </summary>
        /// <param name="strDrive">'C:\'(노트북,데스크탑), USB(Drive), 보안토큰 </param>
        /// <param name="strCertGubun">인증서 위치 구분('1','2','3')</param>
        /// <returns>Data.DataTable 인증서 목록 데이터 테이블</returns>
        public static DataTable GetCertList(string strDrive, string strCertGubun)
        {
            return GetCertList(strDrive, strCertGubun, false);
        }

        /// <summary>
        /// Codes 1 and 2 scan NPKI folders and code 3 reads the security token; any other code
        /// becomes a SystemException table. bFlag keeps the path and key columns only on the folder
        /// branch.
        /// </summary>
        public static DataTable GetCertList(string strDrive, string strCertGubun, bool bFlag)
        {
            DataTable _tTable = new DataTable("인증서 목록 테이블");

            foreach (string item in new string[] { "인증서명", "인증서폴더명", "발급일자", "만료일자", "발급기관명", "발급기관", "인증서종류", "인증서종류Code", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
            {
                _tTable.Columns.Add(item);
            }
        
            try
            {
                string _strDirPath = string.Empty;
                string _strDrive = string.Empty;
                // Any argument longer than five characters is treated as the local C: drive. A
                // shorter one keeps only its first segment, so E:\ becomes E:.
                if (strDrive.Length > 5)
                    _strDrive = "C:";
                else
                    _strDrive = strDrive.Split('\\')[0];

                if (strCertGubun == "1" || strCertGubun == "2")
                {
                    // For the local drive, up to three locations are scanned into the same table
                    // in this order: Program Files on the system root, Program Files (x86) on
                    // 64-bit platforms, and LocalLow beside the user's AppData when the OS major
                    // version is 6 or higher.
                    if (string.IsNullOrEmpty(strDrive) || _strDrive.ToUpper().Contains("C:"))
                    {
                        // GetPathRoot of the Program Files folder plus a separator gives the drive
                        // root, for example C:\, and appending the folder name gives C:\Program
                        // Files.
                        _strDirPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files";
                        GetCertInfo(_strDirPath, ref _tTable);

                        if (WinAPI.GetPlatform() == Platform.x64)
                        {
                            _strDirPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files (x86)";
                            GetCertInfo(_strDirPath, ref _tTable);
                        }

                        if (Environment.OSVersion.Version.Major >= 6)
                        {
                            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // If the roaming AppData path is empty, the parent of
                            // LocalApplicationData is used instead. Either parent plus \LocalLow
                            // points at the AppData\LocalLow folder.
                            if (string.IsNullOrEmpty(appDataPath) || appDataPath == "")
                            {
                                _strDirPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName + "\\LocalLow";
                            }
                            else
                            {
                                _strDirPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName + "\\LocalLow";
                            }

                            GetCertInfo(_strDirPath, ref _tTable);
                        }
                    }
                    else
                    {
                        // A removable drive is scanned at its root, so E: is searched for E:\NPKI.
                        GetCertInfo(_strDrive, ref _tTable);
                    }

                    // Columns are dropped only on this branch; the token branch returns all
                    // twelve.
                    if (!bFlag)
                    {
                        _tTable.Columns.Remove("인증서경로");
                        _tTable.Columns.Remove("PublicKey");
                        _tTable.Columns.Remove("PrivateKey");
                    }
                }
                else if (strCertGubun == "3")
                {
                    // The strDrive argument is passed through to the token reader unchanged.
                    GetCertToken(strDrive, ref _tTable);
                }
                else
                    throw new System.Exception("인증서 구분값이 잘못 입력되었습니다.");
            }
            catch (ParseException parseException)
            {
                // An exception during the scan replaces the partly filled table with an error
                // table, so rows already found are discarded.
                Logger.Instance.WriteException(parseException);
                _tTable = ServiceFactory.tTable("ParseException", parseException.Message);
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                _tTable = ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
            }

            return _tTable;
        }

        /// <summary>
        /// Builds the same twelve-column table as GetCertList but always keeps the path and key
        /// columns. An empty path scans the default locations; any other value scans only that
        /// folder's NPKI subfolder.
        /// </summary>
        public static DataTable GetForderCertList(string strForderPath)
        {
            DataTable _tTable = new DataTable("인증서 목록 테이블");
            foreach (string item in new string[] { "인증서명", "인증서폴더명", "발급일자", "만료일자", "발급기관명", "발급기관", "인증서종류", "인증서종류Code", "인증서경로", "PublicKey", "PrivateKey", "일련번호" })
            {
                _tTable.Columns.Add(item);
            }

            try
            {
                string _strDirPath = string.Empty;
                string _strDrive = string.Empty;
                
                // The default locations and their order match the local-drive branch of
                // GetCertList.
                if (string.IsNullOrEmpty(strForderPath))
                {
                    _strDirPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files";
                    GetCertInfo(_strDirPath, ref _tTable);

                    if (WinAPI.GetPlatform() == Platform.x64)
                    {
                        _strDirPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar) + "Program Files (x86)";
                        GetCertInfo(_strDirPath, ref _tTable);
                    }

                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        if (string.IsNullOrEmpty(appDataPath) || appDataPath == "")
                        {
                            _strDirPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName + "\\LocalLow";
                        }
                        else
                        {
                            _strDirPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName + "\\LocalLow";
                        }

                        GetCertInfo(_strDirPath, ref _tTable);
                    }
                }
                else
                {
                    GetCertInfo(strForderPath, ref _tTable);
                }
                
            }
            catch (ParseException parseException)
            {
                Logger.Instance.WriteException(parseException);
                _tTable = ServiceFactory.tTable("ParseException", parseException.Message);
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                _tTable = ServiceFactory.tTable("SystemException", ERRMSG.ESE5100 + ex.Message);
            }

            return _tTable;
        }

        /// <summary>
        /// 보안토큰에서 인증서 문자열을 구해온다.
        /// </summary>
        private static void GetCertToken(string strToken, ref DataTable tTable)
        {
            // Loads the PKCS#11 library eTPKCS11.dll; both the library object and the session are
            // disposed by their using blocks.
            using (Pkcs11 pkcs11 = new Pkcs11("eTPKCS11.dll", false))
            {
            // Only slots with a token present are listed, and only the first of them is read.
            List<Slot> slots = pkcs11.GetSlotList(true);

            if (slots.Count == 0)
                throw new System.Exception("보안토큰이 연결되어 있지 않습니다. 연결 후 다시 시도해 주시기 바랍니다.");

            // A read-only session is enough to find and read certificate objects, and no login is
            // performed here.
            using (Session login = slots[0].OpenSession(true))
            {

            List<ObjectAttribute> searchAttributes = new List<ObjectAttribute>();
            // The search template matches every object whose class is certificate.
            searchAttributes.Add(new ObjectAttribute(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));

            foreach (ObjectHandle searchedCertificate in login.FindAllObjects(searchAttributes))
            {
                try
                {
                    // DoEvents lets the Windows Forms message loop run between certificates so the
                    // UI keeps responding during the token read.
                    System.Windows.Forms.Application.DoEvents();

                    // Two attributes are requested, but only the first, CKA_VALUE, is used as the
                    // certificate bytes.
                    byte[] valParam = login.GetAttributeValue(searchedCertificate, new List<CKA> { CKA.CKA_VALUE, CKA.CKA_ID })[0].GetValueAsByteArray();

                    X509Certificate2 targetX509Certificate = new X509Certificate2(valParam);

                    string[] parts = targetX509Certificate.Issuer.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    // Expired certificates are skipped, and a NotAfter equal to the current time
                    // already counts as expired.
                    if (targetX509Certificate.NotAfter <= DateTime.Now)
                        continue;

                    // Token rows leave the folder name, path and both key columns empty because
                    // nothing is read from disk.
                    tTable.Rows.Add(
                        Parser.SubString(targetX509Certificate.SubjectName.Name.ToUpper(), "CN=", ","),
                        "",
                        targetX509Certificate.NotBefore.ToString("yyyy-MM-dd"),
                        targetX509Certificate.NotAfter.ToString("yyyy-MM-dd"),
                        caList(parts[2].Substring(3)),
                        parts[2].Substring(3),
                        certPolicyInfo(GetCertInfo(targetX509Certificate)),
                        GetCertInfo(targetX509Certificate),
                        "",
                        "",
                        "",
                        targetX509Certificate.SerialNumber
                        );
                }
                catch (CryptographicException cryEx)
                {
                    // A certificate that fails to parse is logged and skipped. Other exception
                    // types end the whole read and reach the caller's handler.
                    Logger.Instance.WriteException(cryEx);
                }
            }
            }
            }
        }

        /// <summary>
        /// 인증서 폴더에서 
        /// </summary>
        private static void GetCertInfo(string strCertDir, ref DataTable tTable)
        {
            // These two strings are declared once and passed by reference to DZ_PKCS.GetCertFile
            // for each certificate folder before going into that folder's row.
            string _strPublicKey = string.Empty;
            string _strPrivateKey = string.Empty;

            //인증서가 파일로 저장된 곳
            string _strNPKICertFileDir = string.Empty;

            // The expected layout is strCertDir\NPKI\issuer folder\USER\certificate
            // folder\signCert.der, and a directory without NPKI adds no rows.
            if (Directory.Exists(strCertDir + "\\NPKI"))
            {
                try
                {
                    foreach (string item in Directory.GetDirectories(strCertDir + "\\NPKI"))
                    {
                        if (Directory.Exists(item + "\\USER"))
                        {
                            foreach (string bankCert in Directory.GetDirectories(item + "\\USER"))
                            {
                                // Only certificate folders that hold signCert.der produce a row;
                                // the others are passed over silently.
                                _strNPKICertFileDir = bankCert + "\\signCert.der";

                                if (File.Exists(_strNPKICertFileDir))
                                {
                                    try
                                    {
                                        X509Certificate2 x509Certificate = new X509Certificate2(_strNPKICertFileDir);
                                        string[] parts = x509Certificate.Issuer.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                                        //만료된 인증서는 출력하지 않는다.
                                        if (x509Certificate.NotAfter <= DateTime.Now)
                                            continue;

                                        string _strCertFolderType = string.Empty;
                                        // The folder-type column comes from the upper-cased folder
                                        // path. With a comma it is the text between CN= and the
                                        // first comma, so ...\USER\cn=abc,ou=x gives ABC. With
                                        // only OU= it runs from CN= to OU=. Otherwise it is
                                        // everything after \USER\.
                                        if (bankCert.Contains(","))
                                        {
                                            _strCertFolderType = Parser.SubString(bankCert.ToUpper(), "CN=", ",");
                                        }
                                        else
                                        {
                                            if (bankCert.ToUpper().Contains("OU="))
                                            {
                                                _strCertFolderType = Parser.SubString(bankCert.ToUpper(), "CN=", "OU=");
                                            }
                                            else
                                                _strCertFolderType = bankCert.Split(new string[] { "\\USER\\" }, StringSplitOptions.None)[1];
                                        }

                                        DZ_PKCS.GetCertFile(bankCert, ref _strPublicKey, ref _strPrivateKey);

                                        // The alias is the subject CN, and a value wrapped in
                                        // double quotes loses them, so "ABC" becomes ABC.
                                        string strAlias = Parser.SubString(x509Certificate.SubjectName.Name.ToUpper(), "CN=", ",");

                                        if (strAlias.Substring(0, 1) == "\"" && strAlias.Substring(strAlias.Length - 1, 1) == "\"")
                                            strAlias = strAlias.Replace("\"", "");

                                        // The row order matches the twelve columns set up by
                                        // GetCertList and GetForderCertList, including the folder
                                        // path and the key strings.
                                        tTable.Rows.Add(
                                            strAlias,
                                            _strCertFolderType,
                                            x509Certificate.NotBefore.ToString("yyyy-MM-dd"),
                                            x509Certificate.NotAfter.ToString("yyyy-MM-dd"),
                                            caList(parts[2].Substring(3)),
                                            parts[2].Substring(3),
                                            certPolicyInfo(GetCertInfo(x509Certificate)),
                                            GetCertInfo(x509Certificate),
                                            bankCert,
                                            _strPublicKey,
                                            _strPrivateKey,
                                            x509Certificate.SerialNumber
                                            );
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // A failure on one certificate is logged, and the scan
                                        // moves on to the next folder.
                                        Logger.Instance.WriteException(ex);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure while listing directories is logged and ends this scan, but rows
                    // already added stay in the table.
                    Logger.Instance.WriteException(ex);
                }
            }
        }

        /// <summary>
        /// 인증서Collection에 저장되어 있는 인증서에 대한 상세 정보를 반환하는 메소드
        /// </summary>
        /// <param name="cert">인증서Collection에 저장된 인증서</param>
        /// <returns>인증서 정책의 Policy Identifier 값</returns>
        private static string GetCertInfo(X509Certificate2 cert)
        {
            //X509Certificate2.Extensions는 인증서의 확장 속성이 담긴 X509ExtensionCollection객체를 반환한다.
            string strTemp = string.Empty;
            // Walks every extension. If more than one matches the policy name the last one wins,
            // and a certificate without it yields an empty string.
            X509ExtensionEnumerator items = cert.Extensions.GetEnumerator();

            while (items.MoveNext())
            {
                X509Extension extension = items.Current;

                //AsnEncodedData클래스는 인증서의 확장 속성의 형식을 정의한다.
                AsnEncodedData asn = new AsnEncodedData(extension.Oid, extension.RawData);

                // The match uses the friendly name Windows reports for the extension's OID.
                // Format(true) renders multi-line text, and the value after Policy Identifier= up
                // to the line break is taken.
                if (extension.Oid.FriendlyName == "인증서 정책")
                {
                    strTemp = Parser.SubString(asn.Format(true), "Policy Identifier=", "\r\n");
                }
            }

            return strTemp;
        }

        /// <summary>
        /// 발급기관 코드값으로부터 인증 기관이름을 문자열로 반환하는 메소드
        /// </summary>
        /// <param name="cast">인증기관 코드값</param>
        /// <returns>인증기관</returns>
        private static string caList(string cast)
        {
            // Matching is exact and case-sensitive, and an unknown issuer code gives an empty
            // name.
            switch (cast)
            {
                case "CrossCert": return "한국전자인증";
                case "KICA": return "한국정보인증";
                case "KISA": return "한국인터넷진흥원";
                case "NCASign": return "NCASign";
                case "RootCA": return "RootCA";
                case "SignKorea": return "증권전산(코스콤)";
                case "TradeSign": return "한국무역정보통신";
                case "yessign": return "금융결제원";
                default: return "";
            }
        }

        /// <summary>
        /// 인증서 정책값으로부터 인증서 종류이름을 문자열로 반환하는 메소드
        /// </summary>
        /// <param name="cast">인증서 종류 코드값</param>
        /// <returns>인증서종류</returns>
        private static string certPolicyInfo(string cast)
        {
            // Several policy identifiers share one type label. An unknown identifier, including
            // the empty string, is returned unchanged, so the type column still shows it.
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
                default: return cast;
            }
        }
    }
}
