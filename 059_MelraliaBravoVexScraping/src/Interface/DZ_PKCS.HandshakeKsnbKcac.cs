/*
 * Derives session values from a pool of random bytes and produces certificate-based signatures
 * over a session string. _4xbyteInit, GenerateRandByte and GenerateSecuritystring must run in that
 * order: the first sizes the prefix buffers, the second slices rnd160Array into eight 20-byte
 * pieces, and the third hashes those pieces into the S-fields and then into M1–M3 through the
 * prefix buffers. ksnbByteCertAuth and KCACByteCertAuth decode a base64 certificate and an
 * encrypted PKCS#8 key, turn the key into plain key bytes with GetSymAlgorithm, and either sign
 * the session directly or fill a CMS SignedData skeleton and sign it. The other helpers do
 * CryptoAPI signing over a preset SHA-MD5 hash, RSA key import, SEED decryption and byte-order
 * conversion.
 */
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Interface;
using System;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Security;
namespace Melralia.BravoVex.Scraping.Interface
{
    public partial class DZ_PKCS
    {

        #region 4xbyte 초기화
        /// <summary>
        /// Allocates the seven prefix buffers; buffer _4N gets N leading copies of one byte value
        /// followed by 112 zero bytes, so for example _43byte is 115 bytes with bytes 0–2 set to
        /// 67. The 112-byte tail is exactly the room GenerateSecuritystring fills: 2 + 6 + 20 + 20
        /// + 32 + 32 = 112.
        /// </summary>
        private void _4xbyteInit()
        {
            // 113 bytes: one prefix byte at index 0, then the 112-byte payload written later
            // starting at index 1.
            _41byte = new byte[1 + 112];
            _41byte[0] = 65;

            _42byte = new byte[2 + 112];
            _42byte[0] = 66;
            _42byte[1] = 66;

            _43byte = new byte[3 + 112];
            for (int i = 0; i < 3; i++)
                _43byte[i] = 67;

            _44byte = new byte[4 + 112];
            for (int i = 0; i < 4; i++)
                _44byte[i] = 68;

            _45byte = new byte[5 + 112];
            for (int i = 0; i < 5; i++)
                _45byte[i] = 69;

            _46byte = new byte[6 + 112];
            for (int i = 0; i < 6; i++)
                _46byte[i] = 70;

            _47byte = new byte[7 + 112];
            for (int i = 0; i < 7; i++)
                _47byte[i] = 71;
        }

        /// <summary>
        /// Builds fixed filler arrays of 40 and 48 bytes, filled with 54 (0x36) or 92 (0x5C) to
        /// match the hex in each field name.
        /// </summary>
        private void _tempbyteInit()
        {
            byte36_40 = new byte[40];
            for (int i = 0; i < 40; i++)
                byte36_40[i] = 54;
            byte36_48 = new byte[48];
            for (int i = 0; i < 48; i++)
                byte36_48[i] = 54;
            byte5C_40 = new byte[40];
            for (int i = 0; i < 40; i++)
                byte5C_40[i] = 92;
            byte5C_48 = new byte[48];
            for (int i = 0; i < 48; i++)
                byte5C_48[i] = 92;
        }
        #endregion

        /// <summary>
        /// Splits rnd160Array into eight consecutive 20-byte slices byte_1 … byte_8 (offsets 0, 20,
        /// …, 140), so rnd160Array must hold at least 160 bytes or BlockCopy throws. Each slice is
        /// a fresh copy, so later changes to rnd160Array do not reach them.
        /// </summary>
        private void GenerateRandByte()
        {
            byte_1 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 0, byte_1, 0, 20);
            byte_2 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 20, byte_2, 0, 20);
            byte_3 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 40, byte_3, 0, 20);
            byte_4 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 60, byte_4, 0, 20);
            byte_5 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 80, byte_5, 0, 20);
            byte_6 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 100, byte_6, 0, 20);
            byte_7 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 120, byte_7, 0, 20);
            byte_8 = new byte[20];
            Buffer.BlockCopy(rnd160Array, 140, byte_8, 0, 20);
        }

        /// <summary>
        /// Needs GenerateRandByte and _4xbyteInit to have run first, and needs Rd2 to hold at least
        /// 6 bytes and Rd1 and Rp1 at least 32 each. It writes into the shared _41byte–_43byte
        /// buffers in place, so their prefixes must still be intact. One SHA1 and one MD5 instance
        /// are reused for every hash, which works because ComputeHash resets the instance on each
        /// call.
        /// </summary>
        private void GenerateSecuritystring()
        {
            System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();

            // Each S-value is SHA-1 over 44 bytes: a 20-byte key slice, a 20-byte data slice, then
            // a 4-byte little-endian counter (32 here, so the bytes are 32,0,0,0). Every S-field
            // uses a different counter value.
            byte[] temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_1, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 32, 0, 0, 0 }, 0, temp, 40, 4);
            S1 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_2, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 33, 0, 0, 0 }, 0, temp, 40, 4);
            S2 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_3, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 34, 0, 0, 0 }, 0, temp, 40, 4);
            S3 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_4, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 35, 0, 0, 0 }, 0, temp, 40, 4);
            S4 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_6, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 37, 0, 0, 0 }, 0, temp, 40, 4);
            S5 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_7, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 38, 0, 0, 0 }, 0, temp, 40, 4);
            S6 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_5, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_8, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 39, 0, 0, 0 }, 0, temp, 40, 4);
            S7 = sha1.ComputeHash(temp);

            // From here the first 20 bytes come from byte_6 instead of byte_5, giving the S11…S77
            // family.
            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_1, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 40, 0, 0, 0 }, 0, temp, 40, 4);
            S11 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_2, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 41, 0, 0, 0 }, 0, temp, 40, 4);
            S22 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_3, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 42, 0, 0, 0 }, 0, temp, 40, 4);
            S33 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_4, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 43, 0, 0, 0 }, 0, temp, 40, 4);
            S44 = sha1.ComputeHash(temp);

            temp = new byte[20 + 20 + 4];
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_5, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 44, 0, 0, 0 }, 0, temp, 40, 4);
            S55 = sha1.ComputeHash(temp);

            // temp is already 44 bytes from the previous step, so it is overwritten in place
            // rather than reallocated; all 44 bytes are replaced, so no stale data remains.
            Buffer.BlockCopy(byte_6, 0, temp, 0, 20);
            Buffer.BlockCopy(byte_7, 0, temp, 20, 20);
            Buffer.BlockCopy(new byte[] { 46, 0, 0, 0 }, 0, temp, 40, 4);
            S77 = sha1.ComputeHash(temp);

            // Layout after the one-byte prefix: 2 bytes {3,0}, Rd2 (6), S1 (20), S2 (20), Rd1
            // (32), Rp1 (32), ending exactly at index 112 of the 113-byte buffer.
            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, _41byte, 1, 2);
            Buffer.BlockCopy(Rd2, 0, _41byte, 3, 6);
            Buffer.BlockCopy(S1, 0, _41byte, 9, 20);
            Buffer.BlockCopy(S2, 0, _41byte, 29, 20);
            Buffer.BlockCopy(Rd1, 0, _41byte, 49, 32);
            Buffer.BlockCopy(Rp1, 0, _41byte, 81, 32);
            // tmp11, tmp12 and tmp13 differ only in prefix length and byte value (1×65, 2×66,
            // 3×67), so the payload shifts by one position per buffer.
            byte[] tmp11 = sha1.ComputeHash(_41byte);

            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, _42byte, 2, 2);
            Buffer.BlockCopy(Rd2, 0, _42byte, 4, 6);
            Buffer.BlockCopy(S1, 0, _42byte, 10, 20);
            Buffer.BlockCopy(S2, 0, _42byte, 30, 20);
            Buffer.BlockCopy(Rd1, 0, _42byte, 50, 32);
            Buffer.BlockCopy(Rp1, 0, _42byte, 82, 32);
            byte[] tmp12 = sha1.ComputeHash(_42byte);

            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, _43byte, 3, 2);
            Buffer.BlockCopy(Rd2, 0, _43byte, 5, 6);
            Buffer.BlockCopy(S1, 0, _43byte, 11, 20);
            Buffer.BlockCopy(S2, 0, _43byte, 31, 20);
            Buffer.BlockCopy(Rd1, 0, _43byte, 51, 32);
            Buffer.BlockCopy(Rp1, 0, _43byte, 83, 32);
            byte[] tmp13 = sha1.ComputeHash(_43byte);

            // 68-byte input: {3,0}, Rd2, S1, S2 and the matching inner SHA-1 result. MD5 of it
            // yields the 16-byte M-value; M1 to M3 use tmp11 to tmp13 in turn.
            byte[] tmp41 = new byte[2 + 6 + 20 + 20 + 20];
            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, tmp41, 0, 2);
            Buffer.BlockCopy(Rd2, 0, tmp41, 2, 6);
            Buffer.BlockCopy(S1, 0, tmp41, 2 + 6, 20);
            Buffer.BlockCopy(S2, 0, tmp41, 2 + 6 + 20, 20);
            Buffer.BlockCopy(tmp11, 0, tmp41, 2 + 6 + 20 + 20, 20);
            M1 = md5.ComputeHash(tmp41);

            byte[] tmp42 = new byte[2 + 6 + 20 + 20 + 20];
            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, tmp42, 0, 2);
            Buffer.BlockCopy(Rd2, 0, tmp42, 2, 6);
            Buffer.BlockCopy(S1, 0, tmp42, 2 + 6, 20);
            Buffer.BlockCopy(S2, 0, tmp42, 2 + 6 + 20, 20);
            Buffer.BlockCopy(tmp12, 0, tmp42, 2 + 6 + 20 + 20, 20);
            M2 = md5.ComputeHash(tmp42);

            byte[] tmp43 = new byte[2 + 6 + 20 + 20 + 20];
            Buffer.BlockCopy(new byte[] { 3, 0 }, 0, tmp43, 0, 2);
            Buffer.BlockCopy(Rd2, 0, tmp43, 2, 6);
            Buffer.BlockCopy(S1, 0, tmp43, 2 + 6, 20);
            Buffer.BlockCopy(S2, 0, tmp43, 2 + 6 + 20, 20);
            Buffer.BlockCopy(tmp13, 0, tmp43, 2 + 6 + 20 + 20, 20);
            M3 = md5.ComputeHash(tmp43);
        }

        /// <summary>
        /// Builds an RSA key from text containing Modulus, Exponent, P, Q, DP, DQ, InverseQ and D
        /// elements, each base64-encoded. Any exception along the way, including bad base64 or
        /// parameters the provider rejects, makes the method return null, so callers must check for
        /// null.
        /// </summary>
        private RSACryptoServiceProvider DecodeRsaPrivateKey(string xml)
        {
            try
            {
                // A fresh random container name keeps each call from reusing a key container.
                // Provider type is 24 when the OS version is 5.1 or later, otherwise 1.
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(
                     new CspParameters
                     {
                         Flags = CspProviderFlags.NoFlags,
                         KeyContainerName = Guid.NewGuid().ToString().ToUpperInvariant(),
                         ProviderType = Environment.OSVersion.Version.Major > 5 || (Environment.OSVersion.Version.Major == 5
                 && Environment.OSVersion.Version.Minor >= 1) ? 24 : 1
                     }
                );
                // With persistence off, the imported private key is not kept in the named
                // container after the provider is disposed.
                rsa.PersistKeyInCsp = false;
                RSAParameters rsaKeyInfo = new RSAParameters();
                // Each value is cut out by its start and end tag text, not by an XML parser, so
                // tags must appear exactly as written here.
                string MODULUS = Parser.SubString(xml, "<Modulus>", "</Modulus>");
                string PUBEXPONENT = Parser.SubString(xml, "<Exponent>", "</Exponent>");
                string P = Parser.SubString(xml, "<P>", "</P>");
                string Q = Parser.SubString(xml, "<Q>", "</Q>");
                string DP = Parser.SubString(xml, "<DP>", "</DP>");
                string DQ = Parser.SubString(xml, "<DQ>", "</DQ>");
                string INVERSEQ = Parser.SubString(xml, "<InverseQ>", "</InverseQ>");
                string D = Parser.SubString(xml, "<D>", "</D>");
                rsaKeyInfo.Modulus = Convert.FromBase64String(MODULUS);
                rsaKeyInfo.Exponent = Convert.FromBase64String(PUBEXPONENT);
                rsaKeyInfo.D = Convert.FromBase64String(D);
                rsaKeyInfo.P = Convert.FromBase64String(P);
                rsaKeyInfo.Q = Convert.FromBase64String(Q);
                rsaKeyInfo.DP = Convert.FromBase64String(DP);
                rsaKeyInfo.DQ = Convert.FromBase64String(DQ);
                rsaKeyInfo.InverseQ = Convert.FromBase64String(INVERSEQ);
                rsa.ImportParameters(rsaKeyInfo);
                return rsa;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Signs a caller-supplied hash with the certificate's private key through CryptoAPI, using
        /// a CALG_SSL3_SHAMD5 hash object whose value is set directly rather than computed from
        /// data. Any failed step throws, and the finally block still releases the native handles.
        /// </summary>
        private byte[] _MD5SHA1_CreateSignature(X509Certificate2 cert, byte[] hash)
        {
            int hCryptProv = 0;
            int status = 0;
            int callerFreeProv = 0;
            int pdwKeySpec = 0;
            int hHash = 0;
            int cbSize = 0;
            int dwFlags = 0;
            int NCRYPT_SILENT_FLAG = 0x40;
            try
            {
                // In a non-interactive process the silent flag stops key acquisition from showing
                // UI. If UI would be needed, the call fails instead of blocking.
                if (Environment.UserInteractive == false)
                {
                    dwFlags = NCRYPT_SILENT_FLAG;
                }
                // callerFreeProv reports whether this code owns hCryptProv; the finally block
                // releases the context only when it is non-zero.
                status = CryptAcquireCertificatePrivateKey(cert.Handle, dwFlags, IntPtr.Zero, ref hCryptProv, ref pdwKeySpec, ref callerFreeProv);
                if (status == 0)
                {
                    throw new System.Exception("Could not acquire private key.");
                }

                status = CryptCreateHash(hCryptProv, CALG_SSL3_SHAMD5, 0, 0, out hHash);
                if (status == 0)
                {
                    throw new System.Exception("Unable to create the SHA-MD5 hash.");
                }
                // Parameter 2 loads the given bytes as the hash value itself, so the input must
                // already be the finished combined hash.
                status = CryptSetHashParam(hHash, 2, hash, 0);
                if (status == 0)
                {
                    throw new System.Exception("Unable to set the value of the SHA-MD5 hash.");
                }
                // The first call passes a null buffer only to learn the signature size in cbSize.
                // The second call fills a buffer of that size.
                CryptSignHash(hHash, pdwKeySpec, IntPtr.Zero, 0, null, ref cbSize);
                if (cbSize == 0)
                {
                    throw new System.Exception("Unable to sign the data.");
                }
                byte[] signature = new byte[cbSize];
                status = CryptSignHash(hHash, pdwKeySpec, IntPtr.Zero, 0, signature, ref cbSize);
                if (status == 0)
                {
                    throw new System.Exception("Unable to sign the data.");
                }

                // CryptoAPI returns the signature in little-endian byte order; reversing it gives
                // the big-endian form that PKCS#1 verifiers expect.
                Array.Reverse(signature);
                return signature;
            }
            finally
            {
                // Free CSP context
                if (hHash != 0)
                {
                    CryptDestroyHash(hHash);
                }
                if (callerFreeProv != 0)
                {
                    if (hCryptProv != 0)
                    {
                        CryptReleaseContext(hCryptProv, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts the base64 text before the first ';' with SEED in CBC mode, using the shared
        /// DecSEEDKey and DecSEEDIV, then decodes the bytes with the given code page. Input without
        /// ';' is used whole. Empty or null output throws ParseException.
        /// </summary>
        private string XDecrypt(string strDec, int iEncoding = 51949)//UTF-8 65001, EUC-KR 51949
        {
            string dec_result = String.Empty;
            byte[] byOutput = null;

            SEED CSSEED = new SEED();

            CSSEED.KeyBytes = DecSEEDKey;
            CSSEED.IV = DecSEEDIV;
            CSSEED.ModType = SEED.MODE.AI_CBC;   // ECB, CBC
            CSSEED.PadType = SEED.PADDING.AI_PKCS_PADDING;   // PKCS padding
            byOutput = CSSEED.Decrypt(Convert.FromBase64String(strDec.Split(';')[0]));

            if (byOutput == null || byOutput.Length == 0)
            {
                throw new ParseException(ERRMSG.EPE4008);
            }

            dec_result = System.Text.Encoding.GetEncoding(iEncoding).GetString(byOutput);

            return dec_result;
        }

        /// <summary>
        /// Returns a new array with the bytes in reverse order and leaves the input unchanged. An
        /// empty input gives an empty array, and a null input throws.
        /// </summary>
        private byte[] byteReverse(byte[] tmpByte)
        {
            byte[] reverseByte = new byte[tmpByte.Length];
            for (int i = 0; i < tmpByte.Length; i++)
            {
                reverseByte[tmpByte.Length - 1 - i] = tmpByte[i];
            }

            return reverseByte;
        }

        /// <summary>
        /// Encodes an int as iLength big-endian bytes. On a little-endian machine, 300 with iLength
        /// 2 gives GetBytes 2C 01 00 00; copying 2 bytes gives 2C 01, and reversing gives 01 2C.
        /// iLength above 4 makes Array.Copy throw, and bytes above iLength are dropped.
        /// </summary>
        private byte[] byteLength(int iByteLength, int iLength)
        {
            byte[] tByte = new byte[iLength];

            Array.Copy(BitConverter.GetBytes(iByteLength), 0, tByte, 0, iLength);

            return byteReverse(tByte);
        }

        /// <summary>
        /// Decodes the certificate and encrypted key, then decrypts the key with the password. With
        /// an empty sOption it returns certificate base64, session signature and key-derived value
        /// joined by strSeparator. Otherwise it returns a signed CMS blob, an empty middle field
        /// and the same key-derived value. Decode failures are rethrown with the [CertFileRead]
        /// tag, signing failures with [PkiEncError], and a null decryption result raises
        /// InvalidArgumentException.
        /// </summary>
        private string ksnbByteCertAuth(string strSession, string strCertPW, string strBytePubCert, string strBytePkiCert, string sOption)
        {
            string result = string.Empty;

            string tmpcertificate = string.Empty;
            string tmpcertificateSerialNumber = string.Empty;
            string strsignData = string.Empty;
            string strSessionvalue = string.Empty;

            byte[] certByte = null;
            byte[] pwd = null;
            string algorithm = String.Empty;
            byte[] salt = null;
            int iterCount = 0;
            byte[] encData = null;
            byte[] IV = null;
            X509Certificate2 certPub = null;

            byte[] decdata = null;

            try
            {
                tmpcertificate = strBytePubCert;

                certByte = Convert.FromBase64String(strBytePubCert);

                byte[] pkiencodingByte = Convert.FromBase64String(strBytePkiCert);

                certPub = new X509Certificate2(certByte);

                // Reads the PBE parameters (algorithm, salt, iteration count, IV) and ciphertext
                // from the PKCS#8 EncryptedPrivateKeyInfo; all five feed GetSymAlgorithm.
                PKCS8.EncryptedPrivateKeyInfo p8Enc = new PKCS8.EncryptedPrivateKeyInfo(pkiencodingByte);

                algorithm = p8Enc.Algorithm;
                salt = p8Enc.Salt;
                iterCount = p8Enc.IterationCount;
                encData = p8Enc.EncryptedData;
                IV = p8Enc.IV;

                // The password is used as UTF-8 bytes, so non-ASCII passwords depend on that
                // encoding.
                pwd = Encoding.UTF8.GetBytes(strCertPW);

            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[CertFileRead]" + ex.Message);
            }

            decdata = null;

            decdata = GetSymAlgorithm(algorithm, pwd, salt, iterCount, IV, encData);

            if (decdata != null)
            {
                try
                {
                    // The two branches differ in what is signed: the direct branch signs the
                    // base64-decoded session bytes and returns the original certificate text,
                    // while the CMS branch signs the UTF-8 session text inside a SignedData
                    // structure.
                    if (String.IsNullOrEmpty(sOption))
                    {
                        GetSignData(decdata, strSession, ref strSessionvalue);
                        strsignData = tmpcertificate;
                    }
                    else
                    {
                        PKCS8.PrivateKeyInfo p8 = new PKCS8.PrivateKeyInfo(decdata);
                        RSACryptoServiceProvider rsaKey = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(p8.PrivateKey);

                        byte[] signData = null;

                        ASN1 _cmsData = PKCS7ksnbCase(certPub);

                        // Path [1][0] is the SignedData sequence inside the [0] wrapper; [2][1][0]
                        // is the empty encapsulated-content octet string that now receives the
                        // session bytes.
                        _cmsData[1][0][2][1][0].Value = Encoding.UTF8.GetBytes(strSession);
                        RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(rsaKey);

                        rsaFormatter.SetHashAlgorithm("SHA256");
                        HashAlgorithm hash = HashAlgorithm.Create("SHA256");
                        // The SHA-256 of the content goes into the messageDigest attribute at
                        // SignerInfo [3][2][1][0], so the signed attributes commit to the session
                        // text.
                        signData = hash.ComputeHash(_cmsData[1][0][2][1][0].Value);

                        _cmsData[1][0][4][0][3][2][1][0].Value = signData;
                        byte[] signeradder = _cmsData[1][0][4][0][3].GetBytes();
                        // The signed attributes are encoded with the [0] context tag but must be
                        // hashed as a SET; replacing the first byte with 49 (0x31) before hashing
                        // follows the CMS rule for signed attributes.
                        signeradder[0] = 49;
                        byte[] hashvalue = hash.ComputeHash(signeradder);
                        // CreateSignature takes the 32-byte SHA-256 of the attributes and wraps it
                        // in PKCS#1 v1.5 with the SHA-256 identifier set above.
                        signData = rsaFormatter.CreateSignature(hashvalue);

                        // Index 5 of SignerInfo is the empty signature octet string that
                        // PKCS7ksnbCase leaves as a placeholder.
                        _cmsData[1][0][4][0][5].Value = signData;
                        strsignData = Convert.ToBase64String(_cmsData.GetBytes());
                        strSessionvalue = string.Empty;
                    }

                    byte[] signcertHash = new byte[20];

                    // Takes the last 20 bytes of the decrypted key data, so decdata must be at
                    // least 20 bytes long; this value becomes the third result field.
                    Buffer.BlockCopy(decdata, decdata.Length - 20, signcertHash, 0, 20);

                    tmpcertificateSerialNumber = Convert.ToBase64String(signcertHash);

                    result = strsignData + strSeparator + strSessionvalue + strSeparator + tmpcertificateSerialNumber;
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

            return result;
        }

        /// <summary>
        /// Parses the decrypted PKCS#8 key, signs the base64-decoded session with RSA and SHA-256
        /// (PKCS#1 v1.5), and returns the signature as base64 through the ref parameter. Invalid
        /// base64 in strSession throws FormatException to the caller.
        /// </summary>
        private void GetSignData(byte[] byteKey, string strSession, ref string sSessionvalue)
        {
            byte[] signData = null;
            PKCS8.PrivateKeyInfo p8 = new PKCS8.PrivateKeyInfo(byteKey);

            RSACryptoServiceProvider rsaKey = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(p8.PrivateKey);

            byte[] toBeSigned = Convert.FromBase64String(strSession);

            signData = rsaKey.SignData(toBeSigned, "SHA256");

            sSessionvalue = Convert.ToBase64String(signData);
        }

        /// <summary>
        /// Builds a CMS ContentInfo/SignedData skeleton for one SHA-256 RSA signer whose content,
        /// messageDigest and signature are empty octet strings for the caller to fill. The child
        /// order here fixes the index paths ksnbByteCertAuth uses, so adding or reordering elements
        /// breaks those paths.
        /// </summary>
        private ASN1 PKCS7ksnbCase(X509Certificate2 certPub)
        {
            string signedTime;

            DateTime nowtime = System.DateTime.UtcNow;
            // Substring(2) drops the century, giving a UTCTime string of the form yyMMddHHmmssZ.
            signedTime = nowtime.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture).Substring(2) + "Z";

            byte[] octets = null;

            // SignData
            ASN1 SignData = ASN1Convert.FromOid("1.2.840.113549.1.7.2");

            #region SignedData

            // SignedData version 1 as a DER INTEGER (tag 0x02).
            int tag = 0x02;
            octets = new byte[] { 0x01 };
            ASN1 Version = new ASN1((byte)tag, octets);

            // SHA-256 algorithm identifier with an explicit NULL parameter, placed in the
            // digestAlgorithms SET.
            ASN1 messageDigestOid = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");

            tag = 0x05;
            octets = new byte[0];
            ASN1 _Null = new ASN1((byte)tag, octets);

            ASN1 _digestAlgorithmss = new ASN1(0x30);
            _digestAlgorithmss.Add(messageDigestOid);
            _digestAlgorithmss.Add(_Null);

            ASN1 digestAlgorithms = new ASN1(0x31);
            digestAlgorithms.Add(_digestAlgorithmss);

            ASN1 dataMessageDigestOid = ASN1Convert.FromOid("1.2.840.113549.1.7.1");

            // Empty octet string inside the [0] explicit tag: the encapsulated content placeholder
            // at path [2][1][0].
            ASN1 _noteconstruct2 = new ASN1(0x04);

            tag = 0xa0;
            ASN1 _noteconstruct21 = new ASN1((byte)tag);

            _noteconstruct21.Add(_noteconstruct2);

            ASN1 _encapContentInfo = new ASN1(0x30);
            _encapContentInfo.Add(dataMessageDigestOid);
            _encapContentInfo.Add(_noteconstruct21);

            tag = 0xa0;
            // The [0] certificates field takes the certificate's raw DER bytes directly, so it
            // holds that one certificate.
            ASN1 _noteconstruct12 = new ASN1((byte)tag, certPub.RawData);

            ASN1 SignerInfo = new ASN1(0x30);

            // SignerInfo
            tag = 0x02;
            octets = new byte[] { 0x01 };
            ASN1 _noteconstruct11 = new ASN1((byte)tag, octets);

            // IssuerAndSerialNumber
            ASN1 _noteconstructcountry = ASN1Convert.FromOid("2.5.4.6");

            // The issuer name is rebuilt from the .NET Issuer string, which lists components from
            // the last to the first, so split index 3 is country, 2 organization, 1 organizational
            // unit and 0 common name. It needs at least four comma-separated parts, and a value
            // that contains ',' or '=' splits differently.
            octets = Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[3].Split('=')[1]);
            ASN1 _noteconstructcountryName = new ASN1((byte)19, octets);

            ASN1 _noteconstructcountryValue = new ASN1(0x30);
            _noteconstructcountryValue.Add(_noteconstructcountry);
            _noteconstructcountryValue.Add(_noteconstructcountryName);

            ASN1 _noteconstructcountry1 = new ASN1(0x31);
            _noteconstructcountry1.Add(_noteconstructcountryValue);

            ASN1 _noteconstructorg = ASN1Convert.FromOid("2.5.4.10");

            octets = Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[2].Split('=')[1]);
            ASN1 _noteconstructorgName = new ASN1((byte)12, octets);

            ASN1 _noteconstructorgValue = new ASN1(0x30);
            _noteconstructorgValue.Add(_noteconstructorg);
            _noteconstructorgValue.Add(_noteconstructorgName);

            ASN1 _noteconstructorg1 = new ASN1(0x31);
            _noteconstructorg1.Add(_noteconstructorgValue);

            ASN1 _noteconstructorgunit = ASN1Convert.FromOid("2.5.4.11");

            octets = Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[1].Split('=')[1]);
            ASN1 _noteconstructorgunitName = new ASN1((byte)12, octets);

            ASN1 _noteconstructorgunitValue = new ASN1(0x30);
            _noteconstructorgunitValue.Add(_noteconstructorgunit);
            _noteconstructorgunitValue.Add(_noteconstructorgunitName);

            ASN1 _noteconstructorgunit1 = new ASN1(0x31);
            _noteconstructorgunit1.Add(_noteconstructorgunitValue);

            ASN1 _noteconstructUID = ASN1Convert.FromOid("2.5.4.3");
            octets = Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[0].Split('=')[1]);
            ASN1 _noteconstructUIDName = new ASN1((byte)12, octets);

            ASN1 _noteconstructUIDValue = new ASN1(0x30);
            _noteconstructUIDValue.Add(_noteconstructUID);
            _noteconstructUIDValue.Add(_noteconstructUIDName);

            ASN1 _noteconstructUID1 = new ASN1(0x31);
            _noteconstructUID1.Add(_noteconstructUIDValue);

            #region SignerInfo issuerandserial
            ASN1 _name = new ASN1(0x30);
            _name.Add(_noteconstructcountry1);
            _name.Add(_noteconstructorg1);
            _name.Add(_noteconstructorgunit1);
            _name.Add(_noteconstructUID1);

            // The serial INTEGER comes from the hex serial string converted by Hex2Byte, so
            // issuerAndSerialNumber matches the signer certificate.
            ASN1 serial = new ASN1((byte)0x02, Hex2Byte(certPub.GetSerialNumberString()));

            ASN1 _issuerAndSerial = new ASN1(0x30);
            _issuerAndSerial.Add(_name);
            _issuerAndSerial.Add(serial);
            #endregion SignerInfo issuerandserial

            // SignerInfo

            ASN1 _digestAlgorithm = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");

            tag = 0x05;
            octets = new byte[0];
            ASN1 _Nulll = new ASN1((byte)tag, octets);

            ASN1 digestAlgorithm = new ASN1(0x30);

            digestAlgorithm.Add(_digestAlgorithm);
            digestAlgorithm.Add(_Nulll);

            // AuthenticatedAttributes
            ASN1 signingTime = ASN1Convert.FromOid("1.2.840.113549.1.9.3");

            ASN1 dataoid = ASN1Convert.FromOid("1.2.840.113549.1.7.1");

            ASN1 _noteconstruct3 = new ASN1(0x31);
            _noteconstruct3.Add(dataoid);

            ASN1 _noteconstructA = new ASN1(0x30);
            _noteconstructA.Add(signingTime);
            _noteconstructA.Add(_noteconstruct3);

            ASN1 signingTime1 = ASN1Convert.FromOid("1.2.840.113549.1.9.5");

            octets = Encoding.UTF8.GetBytes(signedTime);
            // Tag 23 is UTCTime; signedTime is the 13-character yyMMddHHmmssZ text built above.
            ASN1 _noteconstruct8 = new ASN1((byte)23, octets);

            ASN1 _noteconstruct9 = new ASN1(0x31);
            _noteconstruct9.Add(_noteconstruct8);

            ASN1 _noteconstructB = new ASN1(0x30);
            _noteconstructB.Add(signingTime1);
            _noteconstructB.Add(_noteconstruct9);

            ASN1 MessageDigest = ASN1Convert.FromOid("1.2.840.113549.1.9.4");

            // Empty messageDigest value, filled by the caller with the SHA-256 of the content.
            ASN1 _noteconstructC = new ASN1(0x04);

            ASN1 _noteconstructD = new ASN1(0x31);
            _noteconstructD.Add(_noteconstructC);

            ASN1 _noteconstruct7 = new ASN1(0x30);
            _noteconstruct7.Add(MessageDigest);
            _noteconstruct7.Add(_noteconstructD);

            tag = 0xa0;
            // Signed attributes in order: contentType (index 0), signingTime (1), messageDigest
            // (2), all wrapped in context tag [0].
            ASN1 _noteconstruct5 = new ASN1((byte)tag);

            _noteconstruct5.Add(_noteconstructA);
            _noteconstruct5.Add(_noteconstructB);
            _noteconstruct5.Add(_noteconstruct7);

            // rsa 암호화

            ASN1 _encrytAlgorithm = ASN1Convert.FromOid("1.2.840.113549.1.1.1");

            tag = 0x05;
            octets = new byte[0];
            ASN1 _Null5 = new ASN1((byte)tag, octets);

            ASN1 encrytAlgorithm = new ASN1(0x30);
            encrytAlgorithm.Add(_encrytAlgorithm);
            encrytAlgorithm.Add(_Null5);

            // Empty signature octet string at SignerInfo index 5, filled after signing.
            ASN1 _sid = new ASN1(0x04);

            SignerInfo.Add(_noteconstruct11);
            SignerInfo.Add(_issuerAndSerial);
            SignerInfo.Add(digestAlgorithm);
            SignerInfo.Add(_noteconstruct5);
            SignerInfo.Add(encrytAlgorithm);
            SignerInfo.Add(_sid);
            ASN1 _signerInfos = new ASN1(0x31);
            _signerInfos.Add(SignerInfo);

            // SignedData children in order: version, digestAlgorithms, encapContentInfo,
            // certificates, signerInfos, giving the indexes 2 and 4 used by callers.
            ASN1 _signeddataall = new ASN1(0x30);
            _signeddataall.Add(Version);
            _signeddataall.Add(digestAlgorithms);
            _signeddataall.Add(_encapContentInfo);
            _signeddataall.Add(_noteconstruct12);
            _signeddataall.Add(_signerInfos);

            ASN1 _noteconstructHM = new ASN1(0xa0);
            _noteconstructHM.Add(_signeddataall);
            #endregion SignedData

            // ContentInfo
            ASN1 ContentInfo = new ASN1(0x30);
            // Index 0 is the SignedData OID and index 1 is the [0] wrapper, which is why callers
            // start paths with [1][0].
            ContentInfo.Add(SignData);
            ContentInfo.Add(_noteconstructHM);

            return ContentInfo;
        }

        /// <summary>
        /// Same key decoding and error wrapping as ksnbByteCertAuth, but it always builds a CMS
        /// blob from PKCS7KCACCase and returns only its base64 form. sOption is not consulted.
        /// </summary>
        private string KCACByteCertAuth(string strSession, string strCertPW, string strBytePubCert, string strBytePkiCert, string sOption)
        {
            string result = string.Empty;

            string strsignData = string.Empty;

            byte[] certByte = null;
            byte[] pwd = null;
            string algorithm = String.Empty;
            byte[] salt = null;
            int iterCount = 0;
            byte[] encData = null;
            byte[] IV = null;
            X509Certificate2 certPub = null;

            byte[] decdata = null;

            try
            {
                certByte = Convert.FromBase64String(strBytePubCert);

                byte[] pkiencodingByte = Convert.FromBase64String(strBytePkiCert);

                certPub = new X509Certificate2(certByte);

                PKCS8.EncryptedPrivateKeyInfo p8Enc = new PKCS8.EncryptedPrivateKeyInfo(pkiencodingByte);

                algorithm = p8Enc.Algorithm;
                salt = p8Enc.Salt;
                iterCount = p8Enc.IterationCount;
                encData = p8Enc.EncryptedData;
                IV = p8Enc.IV;

                pwd = Encoding.UTF8.GetBytes(strCertPW);

            }
            catch (System.Exception ex)
            {
                Logger.Instance.WriteException(ex);
                throw new System.Exception(ERRMSG.ESE5010 + "[CertFileRead]" + ex.Message);
            }

            decdata = null;

            decdata = GetSymAlgorithm(algorithm, pwd, salt, iterCount, IV, encData);

            if (decdata != null)
            {
                try
                {
                    PKCS8.PrivateKeyInfo p8 = new PKCS8.PrivateKeyInfo(decdata);

                    RSACryptoServiceProvider rsaKey = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(p8.PrivateKey);

                    byte[] signData = null;

                    ASN1 _cmsData = PKCS7KCACCase(certPub);

                    // The session text is encoded with Encoding.Default, the process's default
                    // code page, not UTF-8, so the signed bytes depend on the machine setting.
                    _cmsData[1][0][2][1][0].Value = Encoding.Default.GetBytes(strSession);
                    RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(rsaKey);

                    rsaFormatter.SetHashAlgorithm("SHA256");
                    HashAlgorithm hash = HashAlgorithm.Create("SHA256");
                    // The signature covers the SHA-256 of the content bytes directly rather than a
                    // set of signed attributes.
                    byte[] hashvalue = hash.ComputeHash(_cmsData[1][0][2][1][0].Value);

                    signData = rsaFormatter.CreateSignature(hashvalue);
                    // The signature goes into SignerInfo index 4 of the structure returned by
                    // PKCS7KCACCase.
                    _cmsData[1][0][4][0][4].Value = signData;
                    strsignData = Convert.ToBase64String(_cmsData.GetBytes());

                    result = strsignData;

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

            return result;
        }

    }
}
