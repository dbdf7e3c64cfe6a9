using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Mono.Security;
using Melralia.BravoVex.Scraping.Base;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// DZ_PKCS의 세션 상태, 보안 서버 설정, 개인키 복호화(SEED), CMS 구성, CryptoAPI 선언.
    /// </summary>
    public partial class DZ_PKCS
    {
        #region 설정 (호출하는 서비스가 채운다)
        /// <summary>XecureWeb 보안 서버 "IP:소켓포트:HTTP포트"</summary>
        public string xaddr;
        /// <summary>INI 보안 서버 시간 요청 URL</summary>
        public string TimeURL;
        /// <summary>보안 서버 인증서 (PEM)</summary>
        public string sCert;
        /// <summary>서명 서버 "호스트:포트"</summary>
        public static string strSecurityServers;
        /// <summary>Delfino 서버 시각 (초)</summary>
        public string strDelfinoServerDateTime;
        /// <summary>XecureWeb 세션 ID</summary>
        public string SessionID;
        /// <summary>결과 값 구분자</summary>
        public string strSeparator = "|";
        #endregion

        #region 개인키 암호 알고리즘 OID
        /// <summary>seedCBCWithSHA1 (PBKDF1-SHA1, IV = SHA1(DK[16..20])의 앞 16바이트)</summary>
        private const string pbeWithSHAAndSEEDCBC = "1.2.410.200004.1.15";
        /// <summary>PBES2 (PBKDF2-HMAC-SHA1, SEED-CBC, IV는 파라미터)</summary>
        private const string PBES2encryptionscheme = "1.2.840.113549.1.5.13";
        /// <summary>seedCBC (PBKDF1-SHA1, 고정 IV "0123456789012345")</summary>
        private const string pbeWithSHAAndSEEDCBC2 = "1.2.410.200004.1.4";
        #endregion

        #region 세션 상태
        private bool iCertLogin;
        private string strER;
        private string strSK;
        private byte[] rnd64Array = new byte[0];
        private byte[] rnd160Array = new byte[0];
        private bool KeyExchageFalse;
        private int byteCase;
        private X509Certificate2 ServerCert;
        private ASN1 publicKeyInfo;
        private ASN1 moduler;
        private ASN1 exponent;
        private byte[] M1, M2, M3;
        private byte[] Rd1, Rd2, Rp1, Rp2;
        private byte[] S1, S2, S3, S4, S5, S6, S7;
        private byte[] S11, S22, S33, S44, S55, S77;
        private byte[] byte_1, byte_2, byte_3, byte_4, byte_5, byte_6, byte_7, byte_8;
        private byte[] _41byte, _42byte, _43byte, _44byte, _45byte, _46byte, _47byte;
        private byte[] byte36_40, byte36_48, byte5C_40, byte5C_48;
        private byte[] byte_Mackey;
        private byte[] byte_SessionID;
        private byte[] EncSEEDKey, EncSEEDIV, DecSEEDKey, DecSEEDIV;
        #endregion

        #region 인증서 파일
        /// <summary>
        /// 인증서 폴더의 signCert.der, signPri.key를 BASE64로 읽는다.
        /// </summary>
        public static void GetCertFile(string certPath, ref string publicKey, ref string privateKey)
        {
            publicKey = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(certPath, "signCert.der")));
            privateKey = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(certPath, "signPri.key")));
        }

        /// <summary>
        /// 인증서 폴더의 signPri.key가 password로 풀리는지 확인한다.
        /// </summary>
        public static bool CheckCertPassword(string certPath, string password)
        {
            try
            {
                PKCS8.EncryptedPrivateKeyInfo info = new PKCS8.EncryptedPrivateKeyInfo(File.ReadAllBytes(Path.Combine(certPath, "signPri.key")));
                byte[] key = new DZ_PKCS().GetSymAlgorithm(info.Algorithm, Encoding.UTF8.GetBytes(password ?? ""), info.Salt, info.IterationCount, info.IV, info.EncryptedData);
                return new PKCS8.PrivateKeyInfo(key).PrivateKey != null;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                return false;
            }
        }

        private DataTable CreateCertFileTable()
        {
            DataTable table = new DataTable("인증서파일");
            foreach (string column in new string[] { "공개키", "개인키", "인증서비밀번호", "인증서폴더명" })
            {
                table.Columns.Add(column);
            }
            return table;
        }
        #endregion

        #region 개인키 복호화용 SEED
        /// <summary>PBKDF1-SHA1: password||salt를 iterationCount번 SHA1 한 20바이트.</summary>
        private static byte[] DeriveKey(byte[] password, byte[] salt, int iterationCount)
        {
            byte[] dk = new byte[password.Length + salt.Length];
            Buffer.BlockCopy(password, 0, dk, 0, password.Length);
            Buffer.BlockCopy(salt, 0, dk, password.Length, salt.Length);
            using (SHA1 sha1 = SHA1.Create())
            {
                for (int i = 0; i < iterationCount; i++)
                {
                    dk = sha1.ComputeHash(dk);
                }
            }
            return dk;
        }

        private static SEED NewSeed(byte[] key, byte[] iv)
        {
            return new SEED { KeyBytes = key, IV = iv, ModType = SEED.MODE.AI_CBC, PadType = SEED.PADDING.AI_PKCS_PADDING };
        }

        private SEED GetSymmetricAlgorithm(byte[] password, byte[] salt, int iterationCount)
        {
            byte[] dk = DeriveKey(password, salt, iterationCount);
            byte[] tail = new byte[4];
            Buffer.BlockCopy(dk, 16, tail, 0, 4);
            byte[] iv;
            using (SHA1 sha1 = SHA1.Create())
            {
                iv = getByte(sha1.ComputeHash(tail), 0, 16);
            }
            return NewSeed(getByte(dk, 0, 16), iv);
        }

        private SEED GetSymmetricAlgorithm(byte[] password, byte[] salt, int iterationCount, byte[] IV)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterationCount))
            {
                return NewSeed(pbkdf2.GetBytes(16), IV);
            }
        }

        private SEED GetSymmetricAlgorithm2(byte[] password, byte[] salt, int iterationCount)
        {
            return NewSeed(getByte(DeriveKey(password, salt, iterationCount), 0, 16), Encoding.ASCII.GetBytes("0123456789012345"));
        }

        /// <summary>세션키 해시의 앞 16바이트를 SEED 키로 쓴다.</summary>
        private byte[] getKey(byte[] sessionKey)
        {
            return getByte(sessionKey, 0, 16);
        }
        #endregion

        #region CMS
        /// <summary>
        /// 서명 속성 없는 CMS ContentInfo/SignedData 뼈대 (SHA-256, RSA). 호출자가 내용 [1][0][2][1][0]과
        /// 서명 [1][0][4][0][4]를 채운다.
        /// </summary>
        private ASN1 PKCS7KCACCase(X509Certificate2 certPub)
        {
            ASN1 digestAlgorithm = new ASN1(0x30);
            digestAlgorithm.Add(ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1"));
            digestAlgorithm.Add(new ASN1(0x05, new byte[0]));

            ASN1 digestAlgorithms = new ASN1(0x31);
            digestAlgorithms.Add(digestAlgorithm);

            ASN1 content = new ASN1(0xa0);
            content.Add(new ASN1(0x04));
            ASN1 encapContentInfo = new ASN1(0x30);
            encapContentInfo.Add(ASN1Convert.FromOid("1.2.840.113549.1.7.1"));
            encapContentInfo.Add(content);

            byte[] serial = certPub.GetSerialNumber();
            Array.Reverse(serial);
            ASN1 issuerAndSerialNumber = new ASN1(0x30);
            issuerAndSerialNumber.Add(new ASN1(certPub.IssuerName.RawData));
            issuerAndSerialNumber.Add(new ASN1(0x02, serial));

            ASN1 signatureAlgorithm = new ASN1(0x30);
            signatureAlgorithm.Add(ASN1Convert.FromOid("1.2.840.113549.1.1.1"));
            signatureAlgorithm.Add(new ASN1(0x05, new byte[0]));

            ASN1 signerInfo = new ASN1(0x30);
            signerInfo.Add(new ASN1(0x02, new byte[] { 0x01 }));
            signerInfo.Add(issuerAndSerialNumber);
            signerInfo.Add(digestAlgorithm);
            signerInfo.Add(signatureAlgorithm);
            signerInfo.Add(new ASN1(0x04));

            ASN1 signerInfos = new ASN1(0x31);
            signerInfos.Add(signerInfo);

            ASN1 signedData = new ASN1(0x30);
            signedData.Add(new ASN1(0x02, new byte[] { 0x01 }));
            signedData.Add(digestAlgorithms);
            signedData.Add(encapContentInfo);
            signedData.Add(new ASN1(0xa0, certPub.RawData));
            signedData.Add(signerInfos);

            ASN1 explicitContent = new ASN1(0xa0);
            explicitContent.Add(signedData);

            ASN1 contentInfo = new ASN1(0x30);
            contentInfo.Add(ASN1Convert.FromOid("1.2.840.113549.1.7.2"));
            contentInfo.Add(explicitContent);
            return contentInfo;
        }
        #endregion

        #region CryptoAPI
        private const int CALG_SSL3_SHAMD5 = 0x8008;

        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern int CryptAcquireCertificatePrivateKey(IntPtr pCert, int dwFlags, IntPtr pvReserved, ref int phCryptProv, ref int pdwKeySpec, ref int pfCallerFreeProv);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int CryptCreateHash(int hProv, int algid, int hKey, int dwFlags, out int phHash);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int CryptSetHashParam(int hHash, int dwParam, byte[] pbData, int dwFlags);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int CryptSignHash(int hHash, int dwKeySpec, IntPtr sDescription, int dwFlags, byte[] pbSignature, ref int pdwSigLen);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int CryptDestroyHash(int hHash);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int CryptReleaseContext(int hProv, int dwFlags);
        #endregion
    }
}
