/*
 * Builds the values a certificate-based login sends to a server. It finds a user's certificate
 * files on disk or takes them as Base64, decrypts the PKCS#8 private key with the password, and
 * signs data with SHA-256 RSA PKCS#1 v1.5. It produces three output formats. The first is a
 * URL-encoded form body whose data and timestamp are SEED-encrypted under a key derived from the
 * 64-byte rnd64Array. The second is a separator-joined string of certificate, signature and key
 * tail. The third is a Base64 PKCS#7 SignedData filled into a fixed ASN.1 template. rnd64Array is
 * shared session state: IReSession refills it, ICreateMakeINIData hashes it and RSA-encrypts it
 * while iCertLogin is false, and IDecrypt hashes its complement, so IReSession must run before the
 * others.
 */
using System;
using System.Text;
using System.Data;

using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Base;
using System.Windows.Forms;


using Mono.Security;
using HTTPHandler = Melralia.BravoVex.Scraping.Auth.HTTPHandler;
namespace Melralia.BravoVex.Scraping.Interface
{
    public partial class DZ_PKCS
    {
        /// <summary>
        /// 인증서 정보 목록 구함
        /// </summary>
        /// <param name="strCertName">인증서 명칭</param>
        /// <param name="strCertPW">인증서 암호</param>
        /// <param name="strBytePubCert">공인인증 공개키 BASE64 값</param>
        /// <param name="strBytePkiCert">공인인증 인증키 BASE64 값</param>
        /// <returns></returns>
        private DataTable getCertFile(string strCertName, string strCertPW, string strBytePubCert, string strBytePkiCert, string strDriver)
        {
            // Returns a one-row table holding the Base64 public certificate, the Base64 encrypted
            // private key, the password and a folder name. There are three sources. A test pair
            // "99"/"99" reads the first certificate that Certification.GetCertInfo reports,
            // together with its stored password. Empty Base64 arguments trigger a search of the
            // installed certificates on strDriver. Otherwise the Base64 arguments pass straight
            // through.
            DataTable certFile = CreateCertFileTable();

            string strCert = string.Empty;
            string strPriKey = string.Empty;
            string strSubjectDN = string.Empty;
            string strExpireDate = string.Empty;
            string strExpireTime = string.Empty;
            string strWD = string.Empty;
            string strCertPath = string.Empty;
            string strCertSerialNumber = string.Empty;

            bool boolCertFolderName = false;
            bool isCertExist = false;
            bool isCertValid = false;
            bool isCertSerialNumber = false;

            // Starts empty so the variable is defined on the pass-through branch, which reads no
            // files.
            var bytPubCert = new byte[0];

            //test용
            if (strCertName == "99" && strCertPW == "99")
            {
                // Only the first returned row is used; an empty result table throws on Rows[0].
                DataTable dt = Certification.GetCertInfo("", true, true);
                strCertPath = dt.Rows[0]["인증서경로"].ToString();

                // The certificate folder must contain SignCert.der and SignPri.key; ReadAllBytes
                // throws if either file is missing.
                bytPubCert = File.ReadAllBytes(strCertPath + "\\SignCert.der");
                var bytPriCert = File.ReadAllBytes(strCertPath + "\\SignPri.key");
                strCert = Convert.ToBase64String(bytPubCert);
                strPriKey = Convert.ToBase64String(bytPriCert);
                strWD = dt.Rows[0]["인증서비밀번호"].ToString();
            }
            else
            {
                if (string.IsNullOrEmpty(strBytePubCert) || string.IsNullOrEmpty(strBytePkiCert))
                {
                    #region 인증서 검색
                    DataTable dt = null;
                    try
                    {
                        // strCertName is split on '/' into up to four fields: subject name, expiry
                        // date, folder name and serial number. For example, "abc/<expiry>//0F"
                        // gives subject "abc", the expiry text, an empty folder (so
                        // boolCertFolderName stays false) and serial "0F". strCertPath holds the
                        // parsed folder name until a full match replaces it with the row's path.
                        strSubjectDN = strCertName.ToString().Split('/')[0].Trim();
                        if (strCertName.ToString().Split('/').Length > 1)
                        {
                            strExpireDate = strCertName.ToString().Split('/')[1].Trim();
                            if (strCertName.ToString().Split('/').Length > 2)
                            {
                                if (!string.IsNullOrEmpty(strCertName.ToString().Split('/')[2].Trim()))
                                {
                                    strCertPath = strCertName.ToString().Split('/')[2].Trim();
                                    boolCertFolderName = true;
                                }
                                if (strCertName.ToString().Split('/').Length > 3)
                                {
                                    strCertSerialNumber = strCertName.ToString().Split('/')[3].Trim();
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Parsing failures are logged and rethrown as a general exception tagged
                        // [CertFileParse].
                        Logger.Instance.WriteException(ex);
                        throw new System.Exception(ERRMSG.ESE5010 + "[CertFileParse]" + ex.Message);
                    }
                    // A missing drive defaults to "C:".
                    if (string.IsNullOrEmpty(strDriver))
                        strDriver = "C:";


                    dt = Certification.GetCertList(strDriver, "1", true);

                    // GetCertList reports failure by naming its table "ERROR" and putting the
                    // message in the first cell, which becomes the exception text.
                    if (dt.TableName == "ERROR")
                    {
                        throw new System.Exception(dt.Rows[0][0].ToString());
                    }
                    // A row matches on subject name ignoring case, or on folder name when one was
                    // given. Expiry and serial are checked only when supplied. The first row that
                    // passes every supplied check sets strCertPath and ends the loop. isCertExist
                    // records a name match, isCertValid a name-and-expiry match, and
                    // isCertSerialNumber a full match.
                    foreach (DataRow dr in dt.Rows)
                    {
                        //인증서 경로 검색
                        if (dr["인증서명"].ToString().ToUpper() == strSubjectDN.ToUpper() || (boolCertFolderName == true && dr["인증서폴더명"].ToString().ToUpper() == strCertPath.ToUpper()))
                        {
                            if (string.IsNullOrEmpty(strExpireDate))
                            {
                                isCertExist = true;
                                isCertValid = true;
                                if (string.IsNullOrEmpty(strCertSerialNumber))
                                {
                                    strCertPath = dr["인증서경로"].ToString();
                                    isCertSerialNumber = true;
                                    break;
                                }
                                else
                                {
                                    if (dr["일련번호"].ToString().ToUpper() == strCertSerialNumber.ToUpper())
                                    {
                                        strCertPath = dr["인증서경로"].ToString();
                                        isCertSerialNumber = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                isCertExist = true;
                                // Dashes are stripped from both sides, so dashed and undashed
                                // forms of the same date compare equal.
                                if (dr["만료일자"].ToString().Replace("-", "") == strExpireDate.Replace("-", ""))
                                {
                                    isCertValid = true;
                                    if (string.IsNullOrEmpty(strCertSerialNumber))
                                    {
                                        strCertPath = dr["인증서경로"].ToString();
                                        isCertSerialNumber = true;
                                        break;
                                    }
                                    else
                                    {
                                        if (dr["일련번호"].ToString().ToUpper() == strCertSerialNumber.ToUpper())
                                        {
                                            strCertPath = dr["인증서경로"].ToString();
                                            isCertSerialNumber = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //설치된 인증서가 하나도 없음
                    if (dt.Rows.Count == 0)
                    {
                        throw new CannotLoginException(ERRMSG.ECE1024);
                    }
                    //파라미터로 보낸 인증서정보를 찾을 수 없음
                    if (isCertExist == false && isCertValid == false && isCertSerialNumber == false)
                    {
                        throw new CannotLoginException(ERRMSG.ECE1037); //입력하신 인증서와 일치하는 데이터가 없습니다.전자(세금)계산서를 등록하거나 조회하려면 인증서 등록 페이지에 들어가 인증서를 등록하신 후 이용해 주세요.
                    }
                    if (isCertExist == true && isCertValid == false && isCertSerialNumber == false)
                    {
                        throw new InvalidArgumentException(ERRMSG.EIE2034); //인자값에 문제가 존재합니다.(만료된 인증서입니다.)
                    }
                    if (isCertExist == true && isCertValid == true && isCertSerialNumber == false)
                    {
                        throw new CannotLoginException(ERRMSG.ECE1037); //입력하신 인증서와 일치하는 데이터가 없습니다.전자(세금)계산서를 등록하거나 조회하려면 인증서 등록 페이지에 들어가 인증서를 등록하신 후 이용해 주세요.
                    }
                    #endregion
                    // strCertPath now holds the full path from the matched row; the key files are
                    // read from there, and the caller's password is returned unchanged.
                    bytPubCert = System.IO.File.ReadAllBytes(strCertPath + @"\SignCert.der");
                    var bytPriCert = System.IO.File.ReadAllBytes(strCertPath + @"\SignPri.key");
                    strCert = Convert.ToBase64String(bytPubCert);
                    strPriKey = Convert.ToBase64String(bytPriCert);
                    strWD = strCertPW;
                }
                else
                {
                    // Caller-supplied Base64 strings are passed on without decoding, and
                    // strCertPath stays empty, so the last column is empty.
                    strCert = strBytePubCert;
                    strPriKey = strBytePkiCert;
                    strWD = strCertPW;
                }
            }
            // The last column keeps only the final path segment up to its first comma. A path
            // ending in "\cn=abc,ou=x" yields "cn=abc".
            certFile.Rows.Add(new object[] { strCert, strPriKey, strWD, strCertPath.Split('\\')[strCertPath.Split('\\').Length - 1].Split(',')[0] });

            return certFile;
        }

        /// <summary>
        /// ByteArray 부분 추출
        /// </summary>
        /// <param name="derivedKey"></param>
        /// <param name="iPos"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        private byte[] getByte(byte[] derivedKey, int iPos, int iLength)
        {
            // Copies iLength bytes starting at iPos; BlockCopy throws if that range runs past the
            // end of derivedKey.
            var bReVal = new byte[iLength];
            Buffer.BlockCopy(derivedKey, iPos, bReVal, 0, iLength);
            return bReVal;
        }
        /// <summary>
        /// 바이트 배열 Hex값으로 변환
        /// </summary>
        /// <param name="tBytes">바이트 배열</param>
        /// <returns></returns>
        private string Byte2Hex(Byte[] tBytes, string strOption = "")
        {
            // BitConverter joins the byte pairs with dashes, so {0x0A, 0xFF} becomes "0A-FF".
            // Replacing the dashes with strOption gives "0AFF" for the default empty string.
            return BitConverter.ToString(tBytes).Replace("-", strOption);
        }
        /// <summary>
        /// hex 값을 바이트 배열로 변환
        /// </summary>
        /// <param name="Hex">Hex값</param>
        /// <returns></returns>
        private Byte[] Hex2Byte(string Hex)
        {
            // Produces one byte per two characters, so the input is expected to hold an even
            // number of hex digits.
            Byte[] buffer = new Byte[Hex.Length / 2];
            // The table is indexed by character code minus '0'. Entries 0–9 cover '0'–'9', and
            // entries 17–22 cover 'A'–'F' after ToUpper. The zeros between them stand for the
            // codes ':' through '@'.
            int[] digit = new int[] { 
                0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0, 0, 0, 0, 0, 0, 
                10, 11, 12, 13, 14, 15
            };
            int src = 0;
            int dest = 0;
            while (src < Hex.Length)
            {
                // The first digit becomes the high nibble and the second the low nibble, so "3c"
                // gives (3 << 4) | 12 = 0x3C.
                buffer[dest] = (byte)((digit[char.ToUpper(Hex[src]) - 48] << 4) | digit[char.ToUpper(Hex[src + 1]) - 48]);
                src += 2;
                dest++;
            }
            return buffer;
        }
        private byte[] string2Byte(string hex)
        {
            // Each character becomes one byte of its own character code, so "0A" gives {0x30,
            // 0x41}. Convert.ToByte throws for codes above 255, and that is reported as
            // ArgumentException.
            Byte[] res = new Byte[hex.Length];
            for (int i = 0; i < res.Length; i++)
            {
                char ch = hex[i];

                int charCode = Convert.ToInt32(ch);
                try
                {
                    res[i] = Convert.ToByte(ch);
                }
                catch
                {
                    throw new ArgumentException("hex is not a valid hex number!");

                }

            }
            return res;
        }
        /// <summary>
        /// Random Make Block
        /// </summary>
        /// <returns>Random Block 64 Byte</returns>
        private byte[] XORArray()
        {
            // Returns the bitwise complement of rnd64Array, so 0x3C becomes 0xC3. This gives
            // IDecrypt a key different from the one ICreateMakeINIData derives from the same
            // random block.
            var byteLastServer = new byte[64];
            byte byteFill = 0xFF;

            for (int i = 0; i < 64; i++)
            {
                byteLastServer[i] = (byte)(rnd64Array[i] ^ byteFill);
            }

            return byteLastServer;
        }
        /// <summary>
        /// Random Make Block
        /// </summary>
        /// <param name="byteTmp1"></param>
        /// <param name="byteTmp2"></param>
        /// <returns>byteTmp1 ^ byteTmp2</returns>
        private byte[] XORArray(byte[] byteTmp1, byte[] byteTmp2)
        {
            // The output length follows byteTmp1, and byteTmp2 must be at least that long or
            // indexing throws.
            var byteLastServer = new byte[byteTmp1.Length];

            for (int i = 0; i < byteTmp1.Length; i++)
            {
                byteLastServer[i] = (byte)(byteTmp1[i] ^ byteTmp2[i]);
            }

            return byteLastServer;
        }

        /// <summary>
        /// 개행추가
        /// </summary>
        /// <param name="bData">bData</param>
        /// <returns>bData Linefeed</returns>
        private string LineFeed(byte[] bData)
        {
            byte[] bDataLine;
            string strRet = string.Empty;

            // Splits bData into 48-byte chunks. Each chunk is Base64-encoded into 64 characters,
            // URL-escaped and followed by an encoded line feed "%0A". For example, 100 bytes give
            // iLoop 3 and iRest 4: two full chunks, then one 4-byte chunk. iLoop always counts one
            // extra pass for the remainder, so a length that is an exact multiple of 48 ends with
            // an empty chunk plus "%0A".
            int iLoop = (bData.Length / 48) + 1;
            int iRest = bData.Length % 48;
            int iStart = 0;

            for (int i = 0; i < iLoop; i++)
            {
                if (i < iLoop - 1)
                {
                    bDataLine = new byte[48];
                    Buffer.BlockCopy(bData, iStart, bDataLine, 0, 48);
                    string strTmp = HTTPUtil.EscapeURL(Convert.ToBase64String(bDataLine));

                    strRet = strRet + strTmp + "%0A";

                    iStart = iStart + 48;
                }
                else
                {
                    bDataLine = new byte[iRest];
                    Buffer.BlockCopy(bData, iStart, bDataLine, 0, iRest);
                    string strTmp = HTTPUtil.EscapeURL(Convert.ToBase64String(bDataLine));
                    strRet = strRet + strTmp + "%0A";

                }

            }
            return strRet;
        }

        /// <summary>
        /// ISVAN 처리 사항
        /// </summary>
        /// <param name="message">메시지</param>
        /// <param name="strKey">암호키</param>
        /// <returns></returns>
        private string GetHmacSha256(string message, string strKey)
        {
            String hash = string.Empty;
            // 바이트로 형변환

            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCIIEncoding turns any character outside 0–127 into '?', so non-ASCII key or
            // message text enters the hash only as '?'.
            byte[] keyByte = encoding.GetBytes(strKey);

            byte[] messageBytes = encoding.GetBytes(message);

            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                // The 32-byte HMAC becomes 64 lowercase hex characters with no separators.
                hash = Byte2Hex(hashmessage).ToLower();

            }
            return hash;
        }

        /// <summary>
        ///  INITECH 처리 사항
        /// </summary>
        /// <param name="strCert">인증서 TRUE / FALSE</param>
        /// <param name="strData">암호화할 문자</param>
        /// <param name="strCertPW">공인인증 인증서 암호</param>
        /// <param name="strBytePubCert">공인인증 공개키 BASE64 값</param>
        /// <param name="strBytePkiCert">공인인증 인증키 BASE64 값</param>
        /// <returns></returns>
        private string ICreateMakeINIData(string strCert, string strData, string strCertPW, string strBytePubCert, string strBytePkiCert)
        {
            // Builds the form body in several steps. It fetches a server time, then SEED-encrypts
            // strData and that time under a key derived from rnd64Array. While iCertLogin is false
            // it RSA-encrypts rnd64Array for the server. When strCert is "TRUE" it also adds the
            // certificate, a signature over strData and the encrypted 20-byte tail of the private
            // key.
            string strReturn = string.Empty;

            string strSignData = string.Empty;
            string strTimeStamp = string.Empty;
            string strEr = string.Empty;
            string strTempSignData = string.Empty;
            string strYYMMDDHHMM = string.Empty;

            HTTPHandler _handler = new HTTPHandler();

            Random randomClass = new Random();
            byte[] clientSignData = null;
            byte[] clientRandomEncrypt = null;
            byte[] clientEnvelopedData = null;
            byte[] clientRandomNumber = null;
            RSACryptoServiceProvider rsa = null;

            byte[] UU = new byte[20];

            // UU is 20 random bytes, sent as 40 hex characters in the time request.
            randomClass.NextBytes(UU);
            // SHA-256 of the 64-byte block gives 32 bytes: bytes 0–15 become the SEED key and
            // bytes 16–31 the IV. IDecrypt uses the same split on the complemented block.
            byte[] MPIN = HashAlgorithm.Create("SHA256").ComputeHash(rnd64Array);

            // random 64 값 합하여 세션키(key, IV) 만들기
            // sha256 을 이용해서 값이 
            SEED seed = new SEED();
            seed.KeyBytes = getByte(MPIN, 0, 16);
            seed.IV = getByte(MPIN, 16, 16);

            try
            {
                _handler.Send(TimeURL + "?uu=" + Byte2Hex(UU, ""));

                // The response body is Base64; its decoded text in the default encoding becomes
                // the timestamp that is encrypted as ts. Any failure aborts with [TimeURL].
                strYYMMDDHHMM = Encoding.Default.GetString(Convert.FromBase64String(_handler.ResponseText));
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[TimeURL]");
            }

            try
            {
                // Removing the PEM header and footer leaves Base64 that FromBase64String accepts,
                // since it ignores whitespace. The cast requires an RSA key exposed as
                // RSACryptoServiceProvider; any failure is reported as [CERT].
                var cert = new X509Certificate2(Convert.FromBase64String(sCert.Replace("-----BEGIN CERTIFICATE-----", "").Replace("-----END CERTIFICATE-----", "")));

                rsa = (RSACryptoServiceProvider)cert.PublicKey.Key;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[CERT]");
            }

            try
            {
                if (!iCertLogin)
                {
                    // The false argument selects PKCS#1 v1.5 padding. The result is kept in strSK,
                    // so later calls in the same session reuse it instead of encrypting again.
                    clientRandomEncrypt = rsa.Encrypt(rnd64Array, false);
                    strSK = HTTPUtil.EscapeURL(Convert.ToBase64String(clientRandomEncrypt)) + "%0a";
                }
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[sk]");
            }

            try
            {
                // Prefixing "" turns a null strData into an empty string before encoding.
                Byte[] btDataBlock = Encoding.Default.GetBytes("" + strData);
                strTempSignData = HTTPUtil.EscapeURL(Convert.ToBase64String(seed.Encrypt(btDataBlock))) + "%0a";

            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[dt]");
            }

            try
            {
                // The timestamp is encrypted with the same key and IV as dt.
                strTimeStamp = HTTPUtil.EscapeURL(Convert.ToBase64String(seed.Encrypt(Encoding.Default.GetBytes(strYYMMDDHHMM)))) + "%0a";
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[ts]");
            }

            if (strCert.ToUpper() == "TRUE")
            {
                string strCertSubjectDN = string.Empty;

                int iIterations = 0;
                Byte[] bCertSerialNumber = null;
                Byte[] bEncryptedData = null;
                Byte[] bInitialVector = null;
                Byte[] bpwd = null;
                Byte[] bCert = null;

                // This decode sits outside the try, so malformed Base64 surfaces as a
                // FormatException rather than a [CertLoad] error.
                bCert = Convert.FromBase64String(strBytePkiCert);

                #region 인증서 파일 읽기
                try
                {
                    // strCertSubjectDN receives the algorithm identifier, bCertSerialNumber the
                    // salt, and bInitialVector the IV of the encrypted PKCS#8 structure. These go
                    // to GetSymAlgorithm along with the UTF-8 bytes of the password.
                    PKCS8.EncryptedPrivateKeyInfo ePKCS = new PKCS8.EncryptedPrivateKeyInfo(bCert);
                    strCertSubjectDN = ePKCS.Algorithm;
                    bCertSerialNumber = ePKCS.Salt;
                    iIterations = ePKCS.IterationCount;
                    bEncryptedData = ePKCS.EncryptedData;
                    bInitialVector = ePKCS.IV;

                    bpwd = System.Text.Encoding.UTF8.GetBytes(strCertPW);


                }
                catch (System.Exception ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw new System.Exception(ERRMSG.ESE5010 + "[CertLoad]" + ex.Message);
                }
                #endregion 인증서 파일 읽기

                Byte[] byteKey = null;
                byteKey = GetSymAlgorithm(strCertSubjectDN, bpwd, bCertSerialNumber, iIterations, bInitialVector, bEncryptedData);

                // A null result from GetSymAlgorithm raises EIE2020 and leaves iCertLogin
                // unchanged.
                if (byteKey != null)
                {
                    // Wraps the public certificate in PEM markers that are already URL-encoded,
                    // with '+' for spaces and %0a for line feeds.
                    strEr = "-----BEGIN+CERTIFICAT" + "E-----%0a" + HTTPUtil.EscapeURL(strBytePubCert) + "%0a-----END+CERTIFICAT" + "E-----%0a";
                    PKCS8.PrivateKeyInfo pkcs = new PKCS8.PrivateKeyInfo(byteKey);
                    // DecodeRSA turns the RSA private key inside the decrypted PrivateKeyInfo into
                    // an RSA object for PKCS#1 v1.5 signing.
                    RSAPKCS1SignatureFormatter signFormatter = new RSAPKCS1SignatureFormatter(PKCS8.PrivateKeyInfo.DecodeRSA(pkcs.PrivateKey));

                    //Sha256WithRSAEncryption
                    signFormatter.SetHashAlgorithm("SHA256");

                    HashAlgorithm _hashCert2 = HashAlgorithm.Create("SHA256");
                    clientSignData = Encoding.Default.GetBytes(strData);
                    // The formatter signs a precomputed hash, so the hash here must be SHA-256 to
                    // match SetHashAlgorithm; strData is hashed in the default encoding.
                    var hashResult = _hashCert2.ComputeHash(clientSignData);

                    strSignData = HTTPUtil.EscapeURL(Convert.ToBase64String(signFormatter.CreateSignature(hashResult))) + "%0a";

                    Byte[] bEr = new Byte[20];
                    // The last 20 bytes of the decrypted private-key data are SEED-encrypted into
                    // strER, so the key data must be at least 20 bytes long.
                    Buffer.BlockCopy(byteKey, byteKey.Length - 20, bEr, 0, 20);

                    clientEnvelopedData = seed.Encrypt(bEr);

                    strER = HTTPUtil.EscapeURL(Convert.ToBase64String(clientEnvelopedData)) + "%0a";
                }
                else
                {
                    throw new InvalidArgumentException(ERRMSG.EIE2020);
                }

                // From here on, later calls skip building sk and choose the second alg value.
                iCertLogin = true;
            }

            //문자열 만들기  
            if (strCert.ToUpper() == "TRUE")
            {
                // vf is "vf=11&" for "TRUE", "vf=10&" for "FALSE", and omitted for any other
                // strCert value.
                strReturn = "vf=11&";
            }
            else if (strCert.ToUpper() == "FALSE")
            {
                strReturn = "vf=10&";
            }

            // The fields are written in the order vf, sk, cc, sg, alg, dt, er, ts, kecc (always
            // empty), iver. cc and sg stay empty unless strCert is "TRUE". er comes from the strER
            // field, so it keeps whatever an earlier call stored.
            strReturn = strReturn + "sk=" + strSK + "&";
            strReturn = strReturn + "cc=" + strEr + "&";
            strReturn = strReturn + "sg=" + strSignData + "&";

            // alg is one of two fixed, already URL-encoded values, chosen by iCertLogin.
            if (!iCertLogin)
            {
                strReturn += "alg=c3ltOlNFRUQtQ0JDO2t4OlJTQTE1O2t4aDpTSEExO3NnOlJTQTE1O3NnaDpTSEEx%0a&";
            }
            else
            {
                strReturn += "alg=c3ltOlNFRUQtQ0JDO2t4OlJTQTE1O2t4aDpTSEExO3NnOlJTQTE1O3NnaDpTSEEy%0aNTY%3d%0a&";
            }

            strReturn = strReturn + "dt=" + strTempSignData + "&";
            strReturn = strReturn + "er=" + strER + "&";
            strReturn = strReturn + "ts=" + strTimeStamp + "&";
            strReturn += "kecc=&";
            strReturn += "iver=100";

            return strReturn;
        }

        /// <summary>    
        /// Initech 응답 복호화
        /// </summary>
        /// <param name="strData">서명 된 데이터</param>
        /// <returns>복호화 된 데이터</returns>
        private string IDecrypt(string strData)
        {
            string strRet = string.Empty;

            // The key is SHA-256 of the complemented random block, split 16/16 as in
            // ICreateMakeINIData, so the reply must have been encrypted under that derivation.
            byte[] byteLastServer = XORArray();
            //지정된입력배열 의 해시값을 계산합니다.
            byte[] MPIN = HashAlgorithm.Create("SHA256").ComputeHash(byteLastServer);

            // random 64 값 합하여 세션키(key, IV) 만들기
            SEED seed = new SEED();
            seed.KeyBytes = getByte(MPIN, 0, 16);
            seed.IV = getByte(MPIN, 16, 16);

            try
            {
                byte[] byteDecrypt = Convert.FromBase64String(strData);
                byte[] result = seed.Decrypt(byteDecrypt); // 복호화

                // Drops the first 22 bytes of the plaintext. A plaintext shorter than 22 bytes
                // gives a negative length, which throws and falls into the catch.
                byte[] tmp = getByte(result, 22, result.Length - 22);

                strRet = Encoding.Default.GetString(tmp);

                return strRet;
            }
            catch (System.Exception ex)
            {
                // Any failure, such as bad Base64, a decryption error or a short plaintext,
                // returns an empty string instead of throwing, so callers must treat "" as
                // failure.
                Logger.Instance.WriteException(ex);
                return string.Empty;
            }
        }

        /// <summary>    
        /// Initech 서버 시간 구하기    
        /// </summary>    
        /// <returns>복호화 된 데이터</returns>    
        private string IGetServerTime()
        {
            // Sends the same time request that ICreateMakeINIData makes and returns the decoded
            // text in the default encoding.
            var rnd = new Random();
            string strReturn = string.Empty;
            string response = string.Empty;
            var handler = new HTTPHandler();

            byte[] UU = new byte[20];
            rnd.NextBytes(UU);
            try
            {
                handler.Send(TimeURL + "?uu=" + Byte2Hex(UU, ""));
                response = Encoding.Default.GetString(Convert.FromBase64String(handler.ResponseText));
                strReturn = response;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[TimeURL]");
            }

            return strReturn;
        }





        /// <summary>
        /// DACOM 재세션
        /// </summary>
        private void IReSession()
        {
            // Only rnd64Array is replaced, with 64 bytes from the cryptographic RNG; strSK and
            // iCertLogin keep their values.
            rnd64Array = new byte[64];

            using (var randomGenerator = new RNGCryptoServiceProvider())
            {
                randomGenerator.GetBytes(rnd64Array);
            }
        }
        #region "[HTML5]크로스 전자입찰"
        /// <summary>
        /// 크로스 전자입찰
        /// </summary>
        /// <param name="strSession">핸드셰이크에서 반환된 세션정보</param>
        /// <param name="strCertPW">인증서암호</param>
        /// <param name="strBytePubCert">공개키 바이너리 정보</param>
        /// <param name="strBytePkiCert">인증키 바이너리 정보</param>
        /// <returns>서버로 파라미터 전달할 문자열</returns>
        private string ini6ByteSFCertAuth(string strSession, string strCertPW, string strBytePubCert, string strBytePkiCert)
        {
            string strReturn = string.Empty;
            string base64PubCert = string.Empty;
            string strCertSubjectDN = string.Empty;
            string barSignData = string.Empty;
            string base64EnvelopedData = string.Empty;

            Byte[] bPublicKey = null;
            Byte[] bpwd = null;
            string barcertEncryptOID = string.Empty;
            Byte[] bCertSN = null;
            int iIterationCount = 0;
            Byte[] bEncryptedData = null;
            Byte[] bSignerIdentifier = null;
            Byte[] bDecryptData = null;
            try
            {
                // The result joins three parts with strSeparator: the public certificate Base64 as
                // given, the signature over strSession, and the Base64 of the last 20 bytes of the
                // decrypted key.
                base64PubCert = strBytePubCert;

                bPublicKey = Convert.FromBase64String(strBytePubCert);

                Byte[] clientPkiCert = Convert.FromBase64String(strBytePkiCert);

                // Building the certificate object makes a malformed public certificate fail here,
                // under [CertFileRead].
                var getCertificate = new X509Certificate2(bPublicKey);

                PKCS8.EncryptedPrivateKeyInfo ePKCS = new PKCS8.EncryptedPrivateKeyInfo(clientPkiCert);

                strCertSubjectDN = ePKCS.Algorithm;
                bCertSN = ePKCS.Salt;
                iIterationCount = ePKCS.IterationCount;
                bEncryptedData = ePKCS.EncryptedData;
                bSignerIdentifier = ePKCS.IV;
                bpwd = System.Text.Encoding.UTF8.GetBytes(strCertPW);

            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[CertFileRead]" + ex.Message);
            }

            bDecryptData = null;
            // A null decrypt result means no signature can be made and raises EIE2020.
            bDecryptData = GetSymAlgorithm(strCertSubjectDN, bpwd, bCertSN, iIterationCount, bSignerIdentifier, bEncryptedData);
            if (bDecryptData != null)
            {
                try
                {
                    barSignData = GetSFSignData(bDecryptData, strSession);
                    byte[] randomEX = new byte[20];
                    Buffer.BlockCopy(bDecryptData, bDecryptData.Length - 20, randomEX, 0, 20);
                    // Unlike ICreateMakeINIData, these 20 bytes are returned as plain Base64
                    // without SEED encryption.
                    base64EnvelopedData = Convert.ToBase64String(randomEX);
                    strReturn = base64PubCert + strSeparator + barSignData + strSeparator + base64EnvelopedData;
                }
                catch (System.Exception ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw new System.Exception(ERRMSG.ESE5010 + "[PkiEncError]" + ex.Message);
                }
            }
            else
            {
                throw new InvalidArgumentException(ERRMSG.EIE2020);
            }
            return strReturn;
        }

        /// <summary>
        /// 크로스 전자입찰 GetSFSignData 암호화
        /// </summary>
        /// <param name="byteKey"></param>
        /// <param name="strSession">핸드셰이크</param>
        /// <returns>핸드셰이크 서명값</returns>
        private string GetSFSignData(byte[] byteKey, string strSession)
        {
            // byteKey must be decrypted PrivateKeyInfo data. The method signs the SHA-256 hash of
            // strSession (default encoding) with PKCS#1 v1.5 and returns the signature as Base64.
            PKCS8.PrivateKeyInfo pkcs = new PKCS8.PrivateKeyInfo(byteKey);

            /* 2. sha256WithRSAEncryption */
            RSAPKCS1SignatureFormatter signFormatter = new RSAPKCS1SignatureFormatter(PKCS8.PrivateKeyInfo.DecodeRSA(pkcs.PrivateKey));
            signFormatter.SetHashAlgorithm("SHA256");

            HashAlgorithm hashCert = HashAlgorithm.Create("SHA256");
            var clientSignData = Encoding.Default.GetBytes(strSession);
            var hashResult = hashCert.ComputeHash(clientSignData);

            return Convert.ToBase64String(signFormatter.CreateSignature(hashResult));
        }
        #endregion


        /// <summary>
        /// INTECH-EX HTML5 CMS Byte [2017.01.10]
        /// 
        /// </summary>
        /// <param name="strInputNonce">핸드셰이크 값</param>
        /// <param name="strCertPW">공인인증 SFTrader 비밀번호</param>
        /// <param name="strBytePubCert">공인인증 SFTrader 공개키 BASE64 값</param>
        /// <param name="strBytePkiCert">공인인증 SFTrader 인증키 BASE64 값</param>
        /// <param name="strGubun1">signingTime에 보낼 값 [ex)203392940778Z]</param>
        /// <returns>서버로 파라미터 전달할 문자열</returns>
        private string html5IntechExByteCertAuth(string strInputNonce, string strCertPW, string strBytePubCert, string strBytePkiCert, string strGubun1)
        {
            string strReturn = string.Empty;
            string strSigningTime = string.Empty;
            string certEncryptOID = string.Empty;
            string clientCertificate = string.Empty;
            string base64SessionKeyStart = string.Empty;

            Byte[] bPublicKey = null;
            Byte[] bpwd = null;
            string strCertSubjectDN = string.Empty;
            Byte[] bCertSN = null;
            int iIterationCount = 0;
            Byte[] bEncryptedData = null;
            Byte[] bSignerIdentifier = null;
            Byte[] bDecryptData = null;
            X509Certificate2 getCertificate = null;
            try
            {
                bPublicKey = Convert.FromBase64String(strBytePubCert);

                Byte[] clientPkiCert = Convert.FromBase64String(strBytePkiCert);
                // The certificate object supplies the issuer, serial number and raw DER for the
                // PKCS#7 template.
                getCertificate = new X509Certificate2(bPublicKey);
                PKCS8.EncryptedPrivateKeyInfo ePKCS = new PKCS8.EncryptedPrivateKeyInfo(clientPkiCert);

                strCertSubjectDN = ePKCS.Algorithm;
                bCertSN = ePKCS.Salt;
                iIterationCount = ePKCS.IterationCount;
                bEncryptedData = ePKCS.EncryptedData;
                bSignerIdentifier = ePKCS.IV;
                /***** 크로스는 utf8 *****/
                bpwd = System.Text.Encoding.UTF8.GetBytes(strCertPW);
            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[CertFileRead]" + ex.Message);
            }

            bDecryptData = null;
            bDecryptData = GetSymAlgorithm(strCertSubjectDN, bpwd, bCertSN, iIterationCount, bSignerIdentifier, bEncryptedData);

            if (bDecryptData != null)
            {
                try
                {
                    #region signedAttrs

                    #region signingTime
                    PKCS8.PrivateKeyInfo pkcs = new PKCS8.PrivateKeyInfo(bDecryptData);
                    var _SignFomatter = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(pkcs.PrivateKey);
                    byte[] nonceHash = null;
                    /*PKCS7 Generation Step Start*/
                    ASN1 signedData = PKCS7Html5IntechExCase(getCertificate);

                    long tempT = 0;
                    // With no strGubun1, nine hours are subtracted from local time, formatted as
                    // yyyyMMddHHmmss, and the first two digits are dropped to give 12 digits.
                    // Otherwise characters 2–13 of strGubun1 are used, so it must be at least 14
                    // characters long. long.Parse requires all 12 characters to be digits.
                    if (string.IsNullOrEmpty(strGubun1))
                    {
                        DateTime dt = DateTime.Now;
                        dt = dt.AddHours(-9.0);
                        tempT = long.Parse(dt.ToString("yyyyMMddHHmmss").Substring(2, 12));
                    }
                    else
                    {
                        tempT = long.Parse(strGubun1.Substring(2, 12));
                    }

                    // The paths point into the template from PKCS7Html5IntechExCase. [1][0] is the
                    // SignedData and [4][0] its SignerInfo. [3][1][1][0] is the signingTime
                    // UTCTime and [3][2][1][0] the messageDigest value. [2][1][0] is the eContent
                    // octet string.
                    signedData[1][0][4][0][3][1][1][0].Value = Encoding.UTF8.GetBytes(tempT + "Z");
                    signedData[1][0][2][1][0].Value = Encoding.UTF8.GetBytes(strInputNonce);
                    RSAPKCS1SignatureFormatter signFormatter = new RSAPKCS1SignatureFormatter(_SignFomatter);

                    signFormatter.SetHashAlgorithm("SHA256");
                    HashAlgorithm _hashPkcs7 = HashAlgorithm.Create("SHA256");
                    // messageDigest is the SHA-256 of the nonce bytes exactly as stored in
                    // eContent.
                    nonceHash = _hashPkcs7.ComputeHash(signedData[1][0][2][1][0].Value);
                    signedData[1][0][4][0][3][2][1][0].Value = nonceHash;
                    var signedAttrsList = (signedData[1][0][4][0][3]).GetBytes();
                    // CMS signs the signed attributes encoded with the SET tag 0x31 rather than
                    // their implicit [0] tag 0xA0. The copy is re-tagged before hashing while the
                    // template keeps 0xA0. The signature goes into the SignerInfo's octet string
                    // at [5].
                    signedAttrsList[0] = 0x31;
                    var hashResult = _hashPkcs7.ComputeHash(signedAttrsList);
                    nonceHash = signFormatter.CreateSignature(hashResult);
                    signedData[1][0][4][0][5].Value = nonceHash;
                    #endregion


                    #region Session key
                    // The session key is SHA-256 applied three times to the signing-time bytes.
                    // getKey receives the third hash, and bytes 16–31 of that hash become the IV.
                    nonceHash = signedData[1][0][4][0][3][1][1][0].Value;
                    var sessionKey = _hashPkcs7.ComputeHash(nonceHash);
                    var sessionKey2 = _hashPkcs7.ComputeHash(sessionKey);
                    var sessionKey3 = _hashPkcs7.ComputeHash(sessionKey2);

                    Byte[] bEr = new Byte[20];
                    Buffer.BlockCopy(bDecryptData, bDecryptData.Length - 20, bEr, 0, 20);

                    var seed = new SEED();
                    seed.KeyBytes = getKey(sessionKey3);
                    seed.IV = getByte(sessionKey3, 16, 16);
                    // CBC mode and PKCS padding are set explicitly. The encrypted 20-byte key tail
                    // is stored in the unsigned attribute's octet string at [6][0][1][0].
                    seed.ModType = SEED.MODE.AI_CBC;
                    seed.PadType = SEED.PADDING.AI_PKCS_PADDING;

                    //생성된Bit 리턴
                    signedData[1][0][4][0][6][0][1][0].Value = seed.Encrypt(bEr);
                    #endregion

                    #endregion signedAttrs

                    //Base64로 리턴
                    strReturn = Convert.ToBase64String(signedData.GetBytes());

                }
                catch (System.Exception ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw new System.Exception(ERRMSG.ESE5010 + "[PkiEncError]" + ex.Message);
                }
            }
            else
            {
                throw new InvalidArgumentException(ERRMSG.EIE2020);
            }
            return strReturn;
        }


        /// <summary>
        /// 크로스 html5 자체 [PKCS7 모듈로 값 생성]
        /// </summary>
        /// <param name="certPub">DER로 변환된 공개인증서</param>
        /// <returns>signedData 서명값</returns>
        private ASN1 PKCS7Html5IntechExCase(X509Certificate2 certPub)
        {
            byte[] derValue = null;

            // Builds a ContentInfo of type signedData, wrapping a SignedData under [0]. It holds
            // version 1, a SHA-256 digest algorithm with NULL parameters, an id-data content with
            // an empty octet string, the certificate under [0], and one SignerInfo. The empty
            // elements are placeholders the caller fills by index.
            ASN1 signedData = ASN1Convert.FromOid("1.2.840.113549.1.7.2");

            //버전

            derValue = new byte[1];
            derValue[0] = (byte)0x01;
            ASN1 derVALUE_INTEGER = new ASN1(0x02, derValue);

            //다이제스트 SET
            ASN1 atbAlgorithmID = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");

            derValue = new byte[0];
            ASN1 atbParameters = new ASN1(0x05, derValue);

            ASN1 parameters_SEQ = new ASN1(0x30);
            parameters_SEQ.Add(atbAlgorithmID);
            parameters_SEQ.Add(atbParameters);

            ASN1 digestAlgorithm_SET = new ASN1(0x31);

            digestAlgorithm_SET.Add(parameters_SEQ);
            //다이제스트 SEQ
            ASN1 encapContentInfo_SEQ = new ASN1(0x30);

            ASN1 eContentType = ASN1Convert.FromOid("1.2.840.113549.1.7.1");
            ASN1 atbEContent = new ASN1(0x04);

            ASN1 eContent = new ASN1(0xa0); //eContent SET
            eContent.Add(atbEContent);

            encapContentInfo_SEQ.Add(eContentType);
            encapContentInfo_SEQ.Add(eContent);

            // The certificate's raw DER is placed as the content of the [0] element.
            ASN1 certificate = new ASN1(0xa0, certPub.RawData);

            #region signerInfo
            ASN1 signerInfo = new ASN1(0x30);

            //버전
            derValue = new byte[1];
            derValue[0] = (byte)0x01;
            ASN1 derValue_INTEGER = new ASN1((byte)0x02, derValue);

            //발행인 SET담기
            ASN1 Issuer = ASN1Convert.FromOid("2.5.4.6");
            // Assumes the Issuer string has at least four comma-separated parts and uses them from
            // index 3 down to 0 as C, O, OU and CN. Country is encoded as PrintableString (0x13)
            // and the others as UTF8String (0x0c). Split('=')[1] takes the text after the first
            // '=', which also drops the space after each comma.
            derValue = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[3].Split('=')[1]);
            ASN1 derVALUE_PS = new ASN1(0x13, derValue);

            ASN1 Issuer_SEQ = new ASN1(0x30);
            Issuer_SEQ.Add(Issuer);
            Issuer_SEQ.Add(derVALUE_PS);

            ASN1 issuerAndSerialNumber1_SET = new ASN1(0x31);
            issuerAndSerialNumber1_SET.Add(Issuer_SEQ);

            //발행인 SET 담기2
            ASN1 Organization = ASN1Convert.FromOid("2.5.4.10");
            derValue = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[2].Split('=')[1]);
            ASN1 derVALUE_U8S = new ASN1(0x0c, derValue);

            ASN1 Organization_SEQ = new ASN1(0x30);
            Organization_SEQ.Add(Organization);
            Organization_SEQ.Add(derVALUE_U8S);

            ASN1 issuerAndSerialNumber2_SET = new ASN1(0x31);
            issuerAndSerialNumber2_SET.Add(Organization_SEQ);

            ASN1 organizationUnit = ASN1Convert.FromOid("2.5.4.11");
            derValue = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[1].Split('=')[1]);
            ASN1 derVALUE_U8S2 = new ASN1(0x0c, derValue);

            ASN1 organizationUnit_SEQ = new ASN1(0x30);
            organizationUnit_SEQ.Add(organizationUnit);
            organizationUnit_SEQ.Add(derVALUE_U8S2);

            ASN1 issuerAndSerialNumber3_SET = new ASN1(0x31);
            issuerAndSerialNumber3_SET.Add(organizationUnit_SEQ);

            ASN1 commonName = ASN1Convert.FromOid("2.5.4.3");
            derValue = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[0].Split('=')[1]);
            ASN1 derValue_U8S = new ASN1(0x0c, derValue);

            ASN1 commonName_SEQ = new ASN1(0x30);
            commonName_SEQ.Add(commonName);
            commonName_SEQ.Add(derValue_U8S);

            ASN1 issuerAndSerialNumber4_SET = new ASN1(0x31);
            issuerAndSerialNumber4_SET.Add(commonName_SEQ);

            ASN1 subject_SEQ = new ASN1(0x30);
            subject_SEQ.Add(issuerAndSerialNumber1_SET);
            subject_SEQ.Add(issuerAndSerialNumber2_SET);

            subject_SEQ.Add(issuerAndSerialNumber3_SET);
            subject_SEQ.Add(issuerAndSerialNumber4_SET);

            // GetSerialNumberString returns hex digits, and Hex2Byte keeps their order for the
            // INTEGER content.
            ASN1 derValue_I = new ASN1(0x02, Hex2Byte(certPub.GetSerialNumberString()));

            ASN1 issuerAndSerialNumber = new ASN1(0x30);
            issuerAndSerialNumber.Add(subject_SEQ);
            issuerAndSerialNumber.Add(derValue_I);

            ASN1 signerInfodigestAlgorithm = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");
            derValue = new byte[0];
            ASN1 derValue_WhatThefuck = new ASN1(0x05, derValue);

            ASN1 digestAlgorithm_SEQ = new ASN1(0x30);
            digestAlgorithm_SEQ.Add(signerInfodigestAlgorithm);
            digestAlgorithm_SEQ.Add(derValue_WhatThefuck);

            #region 서명자 바이너리 부분

            // The signed attributes are contentType (id-data), signingTime (empty UTCTime) and
            // messageDigest (empty octet string), in the order the caller's indices [1] and [2]
            // assume.
            ASN1 attrType_contenttype_beforeOID = ASN1Convert.FromOid("1.2.840.113549.1.9.3");
            ASN1 attrValue_contenttype_beforeOID = ASN1Convert.FromOid("1.2.840.113549.1.7.1");

            ASN1 attrValue_contentType = new ASN1(0x31);
            attrValue_contentType.Add(attrValue_contenttype_beforeOID);

            ASN1 signedAttrsContentType_SEQ = new ASN1(0x30);
            signedAttrsContentType_SEQ.Add(attrType_contenttype_beforeOID);
            signedAttrsContentType_SEQ.Add(attrValue_contentType);

            ASN1 attrType_signingTime = ASN1Convert.FromOid("1.2.840.113549.1.9.5");
            ASN1 attrValue_signingTimeValue = new ASN1(0x17); //UTCTime
            ASN1 attrValue_signingTimeValue_SET = new ASN1(0x31);
            attrValue_signingTimeValue_SET.Add(attrValue_signingTimeValue);

            ASN1 signedAttrs_signingTime = new ASN1(0x30);
            signedAttrs_signingTime.Add(attrType_signingTime);
            signedAttrs_signingTime.Add(attrValue_signingTimeValue_SET);

            ASN1 attrType_MessageDigest = ASN1Convert.FromOid("1.2.840.113549.1.9.4");
            ASN1 attrValue_MessageDigestValue = new ASN1(0x04);
            ASN1 attrValue_MessageDigestValue_SET = new ASN1(0x31);
            attrValue_MessageDigestValue_SET.Add(attrValue_MessageDigestValue);

            ASN1 signedAttrs_MessageDigest = new ASN1(0x30);
            signedAttrs_MessageDigest.Add(attrType_MessageDigest);
            signedAttrs_MessageDigest.Add(attrValue_MessageDigestValue_SET);

            ASN1 signedAttrs_SET = new ASN1(0xa0);
            signedAttrs_SET.Add(signedAttrsContentType_SEQ);
            signedAttrs_SET.Add(signedAttrs_signingTime);
            signedAttrs_SET.Add(signedAttrs_MessageDigest);
            #endregion 서명자 바이너리 부분

            ASN1 signerInfoDigestEncrypt = ASN1Convert.FromOid("1.2.840.113549.1.1.1");
            // derValue is still the empty array from the digest NULL, so this NULL also has empty
            // content.
            ASN1 derValue_WhatThefuck2 = new ASN1(0x05, derValue);

            ASN1 signer_SEQ = new ASN1(0x30);
            signer_SEQ.Add(signerInfoDigestEncrypt);
            signer_SEQ.Add(derValue_WhatThefuck2);

            // Empty signature octet string, filled by the caller at index [5].
            ASN1 atbSignerInfoDigestValue = new ASN1(0x04);

            // The unsigned attributes under [1] hold one attribute with this OID; the caller fills
            // its octet string with the SEED-encrypted key tail.
            ASN1 forNewkriSignedAttrs_OID = ASN1Convert.FromOid("1.3.6.1.4.1.7150.3.1");
            ASN1 forNewkriSignedAttrs_SET_VALUE = new ASN1(0x04);
            ASN1 forNewkriSignedAttrs_SET = new ASN1(0x31);
            forNewkriSignedAttrs_SET.Add(forNewkriSignedAttrs_SET_VALUE);

            ASN1 signedAttrs_SEQ = new ASN1(0x30);
            signedAttrs_SEQ.Add(forNewkriSignedAttrs_OID);
            signedAttrs_SEQ.Add(forNewkriSignedAttrs_SET);
            ASN1 signerUnsignedAttrs_SET = new ASN1(0xa1);

            signerUnsignedAttrs_SET.Add(signedAttrs_SEQ);

            // The order of these Add calls fixes the child indices used by
            // html5IntechExByteCertAuth, so inserting or reordering elements shifts those paths.
            signerInfo.Add(derValue_INTEGER);
            signerInfo.Add(issuerAndSerialNumber);
            signerInfo.Add(digestAlgorithm_SEQ);
            signerInfo.Add(signedAttrs_SET);
            signerInfo.Add(signer_SEQ);
            signerInfo.Add(atbSignerInfoDigestValue);
            signerInfo.Add(signerUnsignedAttrs_SET);

            ASN1 signerInfo_SET = new ASN1(0x31);
            signerInfo_SET.Add(signerInfo);

            #endregion signerInfo

            #region signedData

            ASN1 signedData_SEQ = new ASN1(0x30);
            signedData_SEQ.Add(derVALUE_INTEGER);
            signedData_SEQ.Add(digestAlgorithm_SET);
            signedData_SEQ.Add(encapContentInfo_SEQ);
            signedData_SEQ.Add(certificate);
            signedData_SEQ.Add(signerInfo_SET);

            ASN1 SEQ_0 = new ASN1(0xa0);
            SEQ_0.Add(signedData_SEQ);

            ASN1 SEQ_Final = new ASN1(0x30);
            SEQ_Final.Add(signedData);
            SEQ_Final.Add(SEQ_0);
            #endregion signedData

            return SEQ_Final;
        }
    }
}
