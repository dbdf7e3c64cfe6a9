/*
 * Runs a client-side handshake with a remote endpoint, then seals a payload with the keys that
 * handshake derives. It talks over a raw TCP socket or, as a fallback, over HTTP requests to
 * /hello and /keyex. XEncrypt builds a hello from a timestamp and hashed state bytes, reads the
 * server's reply, and pulls a certificate and RSA public key out of it. It derives a MAC key and
 * SEED key and IV material through layered SHA1 and MD5 hashing, RSA-encrypts a client block, can
 * sign the transcript with the caller's certificate, and sends a SEED-encrypted finish message
 * before encrypting and MACing postdata. The session ID, derived keys, transport choice and a
 * send-once flag live in fields, so a GET call must run before a POST call can reuse its keys.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;
using Melralia.BravoVex.Scraping.Interface;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Melralia.BravoVex.Scraping.Base;

using Mono.Security;
using HTTPHandler = Melralia.BravoVex.Scraping.Auth.HTTPHandler;
using System.Numerics;
namespace Melralia.BravoVex.Scraping.Interface
{
    public partial class DZ_PKCS
    {
        /// <summary>
        /// The result depends on option and postdata: the session ID alone, the session ID with the
        /// encrypted body and MAC, the body and MAC alone, null, or an empty string. Only an option
        /// equal to GET, ignoring case, runs the handshake. Any other option reuses EncSEEDKey,
        /// EncSEEDIV and byte_Mackey as an earlier call on this instance left them. certTrue equal
        /// to FALSE, ignoring case, takes the path without a client certificate. TRUE takes the
        /// certificate path and returns right after the key exchange. Any other value takes the
        /// certificate path and then goes on to encryption.
        /// </summary>
        public string XEncrypt(string certTrue, string path, string postdata, string option, string strCBCode, string strCertPW, string strBytePubCert, string strBytePkiCert, int iEncodingCode = 51949)
        {
            // xaddr is read as three colon-separated parts. Element 0 is the IP address, used for
            // both the socket and the HTTP URLs. Element 1 is the TCP port for the direct socket,
            // and element 2 is the port placed in the HTTP URLs. A value with fewer than three
            // parts makes the indexing throw on whichever path needs the missing part.
            string szXendIp = xaddr.Split(':')[0];
            HTTPHandler vXecure = new HTTPHandler();
            vXecure.AddRequestHeader("User-Agent", "Molliza /4.0 (compatible; XecureWeb Ctl)");
            // A new socket is created on every call, but it is only connected when byteCase is 0;
            // on the HTTP path it is never connected.
            Socket vSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SHA1 vSHA1 = SHA1.Create();
            // One HAS160 instance serves every HAS160 digest in the handshake, each time through
            // update followed by digest; the data stage near the end creates a fresh instance
            // before its second digest.
            HAS160 vHas160 = new HAS160();
            MD5 vMD5 = MD5.Create();
            SEED vSEED = new SEED();
            // GetEncoding throws if the code page is not available. The default 51949 applies only
            // to postdata; the path and the session text are turned into bytes through ASCII.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(iEncodingCode);

            string szReceive = string.Empty;
            string szHandshake = string.Empty;
            string szFromServer = string.Empty;
            string result = string.Empty;

            // rnd160Array is filled only while it is still empty, so the code selection below
            // normally happens once per instance. A strCBCode that matches no case leaves the
            // array empty when GenerateRandByte is called.
            if (this.rnd160Array.Length == 0)
            {
                //XecureSSL V2.0 sample code (Certifiate key : 000)

                switch (strCBCode)
                {
                    // These two spellings share one table; strCBCode is compared as an exact,
                    // case-sensitive string.
                    case "005":
                    case "05":

                        rnd160Array = new byte[]{99,114,55,147,206,215,161,208,72,172,184,61,24,30,117,26,239,47,247,62,
                            55,105,43,37,202,157,0,128,118,195,185,71,8,62,186,112,130,185,36,199,12,141,216,67,137,249,
                            183,136,58,6,77,250,142,237,177,5,58,27,154,207,26,39,160,124,92,143,243,32,62,84,89,111,90,
                            59,103,5,173,182,133,212,69,119,43,241,252,191,241,107,26,82,63,236,227,69,50,116,178,101,79,
                            35,193,63,192,9,243,55,32,226,55,205,130,50,68,78,110,236,29,101,184,229,235,141,222,76,166,
                            117,69,108,39,156,21,69,161,145,170,126,105,122,115,10,131,196,168,127,44,108,91,32,130,24,
                            209,39,58,185,135,94,194,99,68,32};
                        break;

                        //XecureSSL V2.0 sample code (Certifiate key : 071)
                    case "071":
                    // Four codes share the second table; each case replaces the array reference
                    // outright rather than copying into it.
                    case "93":
                    case "G5":
                    case "G3":
                        rnd160Array = new byte[]{141,8,226,183,13,248,70,208,142,93,251,103,160,219,74,104,159,29,123,51,
                                235,240,217,240,245,20,168,227,162,124,133,182,59,131,21,127,153,142,153,5,248,75,127,33,64,28,212,86,
                                116,249,189,37,105,112,32,143,204,44,163,121,184,0,104,126,210,53,169,115,148,202,239,229,243,144,199,
                                202,17,250,82,184,142,143,232,112,197,178,97,149,87,10,249,215,150,6,21,174,105,56,110,115,38,184,203,
                                214,206,210,225,152,201,150,195,133,70,108,228,172,161,249,74,139,196,36,57,85,230,47,20,71,117,69,249,
                                98,250,102,45,32,210,83,9,156,232,212,118,107,157,55,91,215,208,227,110,39,119,243,150,97,244,48,218,81};
                        break;
                }

                // GenerateRandByte runs after the selection whichever case matched, including when
                // none did.
                GenerateRandByte();
            }

            //1. Handshake
            if (option.ToUpper() == "GET")
            {
                // Rc is the current Unix time in whole seconds, stored as a 4-byte int in the
                // machine's byte order; the cast drops the fractional seconds. Rc leads both Rd1
                // and the hello body.
                byte[] Rc = BitConverter.GetBytes((int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds);
                // Each 44-byte hash input is two 20-byte fields from byte_4 to byte_8 followed by
                // a 4-byte label whose first byte differs per hash, so each SHA1 gives a distinct
                // 20-byte output from the same state. Each of those fields must hold at least 20
                // bytes or BlockCopy throws.
                byte[] Rs1 = new byte[44];
                Buffer.BlockCopy(byte_4, 0, Rs1, 0, 20);
                Buffer.BlockCopy(byte_7, 0, Rs1, 20, 20);
                Buffer.BlockCopy(new byte[4] { 30, 0, 0, 0 }, 0, Rs1, 40, 4);
                byte[] tmp1 = vSHA1.ComputeHash(Rs1);
                Rs1 = new byte[44];
                Buffer.BlockCopy(byte_4, 0, Rs1, 0, 20);
                Buffer.BlockCopy(byte_8, 0, Rs1, 20, 20);
                Buffer.BlockCopy(new byte[4] { 31, 0, 0, 0 }, 0, Rs1, 40, 4);
                byte[] tmp2 = vSHA1.ComputeHash(Rs1);
                // Rs2 takes 16 bytes of tmp1 starting at offset 4 and the first 12 bytes of tmp2,
                // 28 bytes in total; a new session sends it in its hello.
                byte[] Rs2 = new byte[28];
                Buffer.BlockCopy(tmp1, 4, Rs2, 0, 16);
                Buffer.BlockCopy(tmp2, 0, Rs2, 16, 12);
                // The next three hashes pair byte_7 with byte_5, byte_6 and byte_8, and their
                // outputs feed Rs3.
                Rs1 = new byte[44];
                Buffer.BlockCopy(byte_7, 0, Rs1, 0, 20);
                Buffer.BlockCopy(byte_5, 0, Rs1, 20, 20);
                Buffer.BlockCopy(new byte[4] { 52, 0, 0, 0 }, 0, Rs1, 40, 4);
                byte[] tmp3 = vSHA1.ComputeHash(Rs1);
                Rs1 = new byte[44];
                Buffer.BlockCopy(byte_7, 0, Rs1, 0, 20);
                Buffer.BlockCopy(byte_6, 0, Rs1, 20, 20);
                Buffer.BlockCopy(new byte[4] { 53, 0, 0, 0 }, 0, Rs1, 40, 4);
                byte[] tmp4 = vSHA1.ComputeHash(Rs1);
                Rs1 = new byte[44];
                Buffer.BlockCopy(byte_7, 0, Rs1, 0, 20);
                Buffer.BlockCopy(byte_8, 0, Rs1, 20, 20);
                Buffer.BlockCopy(new byte[4] { 55, 0, 0, 0 }, 0, Rs1, 40, 4);
                byte[] tmp5 = vSHA1.ComputeHash(Rs1);
                // Rs3 is 7 bytes of tmp3 from offset 13, all 20 bytes of tmp4 and the first byte
                // of tmp5. That is 7 + 20 + 1 = 28, the same length as Rs2, so the swap below
                // keeps every later size and offset valid.
                byte[] Rs3 = new byte[28];
                Buffer.BlockCopy(tmp3, 13, Rs3, 0, 7);
                Buffer.BlockCopy(tmp4, 0, Rs3, 7, 20);
                Buffer.BlockCopy(tmp5, 0, Rs3, 27, 1);
                // When a session ID is already stored, Rs3 replaces Rs2, so Rd1 carries the
                // resumption value; the resumed hello body writes Rs3 directly.
                if (!string.IsNullOrEmpty(SessionID)) Rs2 = (byte[])Rs3.Clone();
                // Rd1 is 32 bytes: the 4 time bytes of Rc, then the 28 bytes of Rs2. It is later
                // copied into every key-derivation hash input.
                Rd1 = new byte[32];
                Buffer.BlockCopy(Rc, 0, Rd1, 0, Rc.Length);
                Buffer.BlockCopy(Rs2, 0, Rd1, Rc.Length, Rs2.Length);
                // Rd2 is the last 6 bytes of tmp2, offsets 14 to 19. It sits just before S1 and S2
                // in the RSA input block.
                Rd2 = new byte[6];
                Buffer.BlockCopy(tmp2, 14, Rd2, 0, 6);

                // Six-byte hello prefix. Byte 3 is overwritten with a length below, and byte 5 is
                // rewritten before each send.
                byte[] message = new byte[] { 0x01, 0x00, 0x00, 0x00, 0x03, 0x01 };
                byte[] szLen = null;
                byte[] szVup = null;

                if (string.IsNullOrEmpty(SessionID))
                {
                    // New session: szVup is a 3-byte length field, then the ASCII path, then the
                    // fixed 40-byte list that both hello forms carry verbatim.
                    byte[] path6depth = System.Text.Encoding.ASCII.GetBytes(path);
                    // Only one byte carries the path length, so Convert.ToByte throws
                    // OverflowException for paths longer than 255 ASCII bytes.
                    byte[] path6depthLen = { 0x00, 0x00, Convert.ToByte(path6depth.Length) };
                    byte[] algorithm = new byte[] { 0x00, 0x24, 0x02, 0x07, 0x02, 0x05, 0x01, 0x14, 0x01, 0x12, 0x01, 0x0B, 0x01, 0x0A,
                                               0x01, 0x0D, 0x01, 0x0C, 0x01, 0x03, 0x01, 0x02, 0x01, 0x01, 0x01, 0x06, 0x01, 0x05, 0x01, 0x04,
                                               0x02, 0x01, 0x02, 0x02, 0x02, 0x03, 0x02, 0x04, 0x01, 0x00 };
                    szVup = new byte[path6depthLen.Length + path6depth.Length + algorithm.Length];
                    Buffer.BlockCopy(path6depthLen, 0, szVup, 0, path6depthLen.Length);
                    Buffer.BlockCopy(path6depth, 0, szVup, path6depthLen.Length, path6depth.Length);
                    Buffer.BlockCopy(algorithm, 0, szVup, path6depthLen.Length + path6depth.Length, algorithm.Length);
                    // Byte 3 holds the body length minus 4, that is, the count of bytes after the
                    // first four. For a 10-byte path: 6 + 4 + 28 + (3 + 10 + 40) - 4 = 87. A total
                    // above 259 bytes makes Convert.ToByte throw.
                    message[3] = Convert.ToByte(message.Length + Rc.Length + Rs2.Length + szVup.Length - 4);
                    // szLen is the complete hello body: prefix, Rc, Rs2 and szVup, in that order.
                    // It is kept because it opens every transcript hashed later.
                    szLen = new byte[message.Length + Rc.Length + Rs2.Length + szVup.Length];
                    Buffer.BlockCopy(message, 0, szLen, 0, message.Length);
                    Buffer.BlockCopy(Rc, 0, szLen, message.Length, Rc.Length);
                    Buffer.BlockCopy(Rs2, 0, szLen, message.Length + Rc.Length, Rs2.Length);
                    Buffer.BlockCopy(szVup, 0, szLen, message.Length + Rc.Length + Rs2.Length, szVup.Length);
                }
                else
                {
                    byte[] path6depth = System.Text.Encoding.ASCII.GetBytes(path);
                    // Resumed session: the path length takes two bytes instead of three, and szVup
                    // is led by a fixed 0x2E byte and the stored byte_SessionID.
                    byte[] path6depthLen = { 0x00, Convert.ToByte(path6depth.Length) };
                    byte[] algorithm = new byte[] { 0x00, 0x24, 0x02, 0x07, 0x02, 0x05, 0x01, 0x14, 0x01, 0x12, 0x01, 0x0B, 0x01, 0x0A,
                                               0x01, 0x0D, 0x01, 0x0C, 0x01, 0x03, 0x01, 0x02, 0x01, 0x01, 0x01, 0x06, 0x01, 0x05, 0x01, 0x04,
                                               0x02, 0x01, 0x02, 0x02, 0x02, 0x03, 0x02, 0x04, 0x01, 0x00 };
                    // The size is 1 + session bytes + 2 + path + 40. With a 46-byte byte_SessionID
                    // and a 10-byte path, that is 99.
                    szVup = new byte[1 + byte_SessionID.Length + path6depthLen.Length + path6depth.Length + algorithm.Length];
                    Buffer.BlockCopy(new byte[] { 0x2E }, 0, szVup, 0, 1);
                    Buffer.BlockCopy(byte_SessionID, 0, szVup, 1, byte_SessionID.Length);
                    Buffer.BlockCopy(path6depthLen, 0, szVup, 1 + byte_SessionID.Length, path6depthLen.Length);
                    Buffer.BlockCopy(path6depth, 0, szVup, 1 + byte_SessionID.Length + path6depthLen.Length, path6depth.Length);
                    Buffer.BlockCopy(algorithm, 0, szVup, 1 + byte_SessionID.Length + path6depthLen.Length + path6depth.Length, algorithm.Length);
                    // Same length rule as the new-session case. With the sizes above: 6 + 4 + 28 +
                    // 99 - 4 = 133.
                    message[3] = Convert.ToByte(message.Length + Rc.Length + Rs3.Length + szVup.Length - 4);
                    szLen = new byte[message.Length + Rc.Length + Rs3.Length + szVup.Length];
                    Buffer.BlockCopy(message, 0, szLen, 0, message.Length);
                    Buffer.BlockCopy(Rc, 0, szLen, message.Length, Rc.Length);
                    Buffer.BlockCopy(Rs3, 0, szLen, message.Length + Rc.Length, Rs3.Length);
                    Buffer.BlockCopy(szVup, 0, szLen, message.Length + Rc.Length + Rs3.Length, szVup.Length);
                }
                byte[] ServerHello = new byte[0];
                byte[] msgLen = new byte[0];
                MemoryStream vMs = new MemoryStream();
                // num adds up the bytes received across chunks and is compared with the length
                // read from the reply header; length and cnt belong to the same read loop.
                int num = 0, length = 0, cnt = 0;
                byte[] byteServerHello = null;

                // At most two attempts. The first uses the transport chosen by byteCase. If it
                // throws while byteCase is 0, byteCase becomes 1 and the second pass uses HTTP.
                // byteCase is a field, so after one fallback every later call on this instance
                // goes straight to HTTP.
                for (int j = 0; j < 2; j++)
                {
                    try
                    {
                        if (byteCase == 0)
                        {
                            // Byte 5 of the body is set to 0x01 before it is framed, on both
                            // transports.
                            szLen[5] = 0x01;
                            // Connect throws on an unparsable address or port string or a refused
                            // connection; the catch below turns any of these into the HTTP
                            // fallback.
                            vSocket.Connect(IPAddress.Parse(szXendIp), Int32.Parse(xaddr.Split(':')[1]));
                            // The frame is three fixed bytes, a 2-byte length from byteLength,
                            // then the hello body. A 91-byte body (10-byte path, new session)
                            // gives a 96-byte frame.
                            ServerHello = new byte[szLen.Length + 5];
                            Buffer.BlockCopy(new byte[] { 0x16, 0x03, 0x01 }, 0, ServerHello, 0, 3);
                            Buffer.BlockCopy(byteLength(szLen.Length, 2), 0, ServerHello, 3, 2);
                            Buffer.BlockCopy(szLen, 0, ServerHello, 5, szLen.Length);
                            vSocket.Send(ServerHello, SocketFlags.None);
                            msgLen = new byte[3];
                            // The first 3 bytes of the reply header are read and discarded. The
                            // next 2 hold the body length in big-endian order; they are reversed
                            // so BitConverter.ToInt16 reads them correctly on a little-endian
                            // machine.
                            vSocket.Receive(msgLen, 0, msgLen.Length, SocketFlags.None);
                            msgLen = new byte[2];
                            vSocket.Receive(msgLen, 0, msgLen.Length, SocketFlags.None);
                            length = BitConverter.ToInt16(byteReverse(msgLen), 0);
                            // Reads chunks of up to 256 bytes until at least length bytes are
                            // collected. Each chunk is appended to vMs, so byteServerHello holds
                            // everything received in this loop.
                            do
                            {
                                msgLen = new byte[256];
                                cnt = vSocket.Receive(msgLen, 0, msgLen.Length, SocketFlags.None);
                                // A zero-byte read means the peer closed the connection. The
                                // IOException is caught below and leads to the HTTP fallback.
                                if (cnt == 0) throw new IOException("Connection closed before ServerHello was complete");
                                num += cnt;
                                vMs.Write(msgLen, 0, cnt);
                            }
                            while (num < length);
                            // The bytes are copied out before the stream is closed; vMs is not
                            // used again.
                            byteServerHello = vMs.ToArray();
                            vMs.Close();
                            vMs.Dispose();
                        }
                        else
                        {
                            // HTTP path: the same hello body is Base64-encoded and sent as a text
                            // field.
                            szLen[5] = 0x01;
                            string lenHeader = Convert.ToBase64String(szLen);
                            // The field is "&160301", then the Base64 length as four uppercase hex
                            // digits, then the Base64 text. A 91-byte body encodes to 124
                            // characters, which gives "007C".
                            szReceive = "&160301" + string.Format("{0,4:X4}", lenHeader.Length) + lenHeader;
                            // For a resumed session the stored ID follows "SID=" directly, giving
                            // "SID=<id>&160301..."; a new session sends "SID=&160301...".
                            if (!string.IsNullOrEmpty(SessionID)) szReceive = SessionID + szReceive;
                            szReceive = "SID=" + szReceive;
                            // This comparison is case-sensitive, unlike the outer one. Exactly
                            // "GET" always posts the hello, while another casing of it posts the
                            // hello only when no session ID is stored.
                            if (option == "GET")
                            {
                                vXecure.Send("http://" + szXendIp + ":" + xaddr.Split(':')[2] + "/hello", szReceive);
                                szHandshake = vXecure.ResponseText;
                                // The reply starts with a 10-character value that is stripped
                                // before decoding; Replace removes every occurrence of those ten
                                // characters in the reply.
                                string szSessionID1 = szHandshake.Substring(0, 10);
                                szHandshake = szHandshake.Replace(szSessionID1, "");
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(SessionID))
                                {
                                    vXecure.Send("http://" + szXendIp + ":" + xaddr.Split(':')[2] + "/hello", szReceive);
                                    szHandshake = vXecure.ResponseText;
                                    string szSessionID2 = szHandshake.Substring(0, 10);
                                    szHandshake = szHandshake.Replace(szSessionID2, "");
                                }
                            }
                            // If the reply has several '&'-separated parts, only the first is
                            // decoded as the server hello.
                            if (szHandshake.Split('&').Length > 1)
                            {
                                byteServerHello = Convert.FromBase64String(szHandshake.Split('&')[0]);
                            }
                            else
                            {
                                // FromBase64String throws FormatException on text that is not
                                // valid Base64; an empty string decodes to an empty array.
                                byteServerHello = Convert.FromBase64String(szHandshake);
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // A failure on the socket path switches this instance to HTTP and retries
                        // once. A failure on the HTTP path ends the call with an exception built
                        // from ESE5010, a fixed marker and the inner message.
                        if (byteCase == 0)
                        {
                            byteCase = 1;
                        }
                        else
                        {
                            throw new System.Exception(ERRMSG.ESE5010 + "[HandShakeFail]" + e.Message);
                        }
                        // continue starts the retry with the new byteCase; the break below leaves
                        // the loop after the first success.
                        continue;
                    }
                    break;
                }
                // The certificate is read only when the reply is longer than 98 bytes and the two
                // bytes at offset 98 match the fixed marker. Everything from offset 98 to the end
                // is then parsed as a certificate. Without that match, ServerCert, the key parts
                // and Rp2 keep the values they had before this call.
                if (byteServerHello.Length > 98 && byteServerHello[98] == 0x30 && byteServerHello[99] == 0x82)
                {
                    byte[] publicKeyCert = new byte[byteServerHello.Length - 98];
                    Buffer.BlockCopy(byteServerHello, 98, publicKeyCert, 0, byteServerHello.Length - 98);
                    // ServerCert is stored in a field; its signature algorithm name later chooses
                    // the RSA block size.
                    ServerCert = new X509Certificate2(publicKeyCert);
                    PublicKey key = ServerCert.PublicKey;
                    // EncodedKeyValue holds the RSA public key as a DER sequence of modulus and
                    // exponent. The tag checks reject any other shape with a
                    // CryptographicException.
                    publicKeyInfo = new ASN1(key.EncodedKeyValue.RawData);
                    if (publicKeyInfo.Tag != 0x30)
                    {
                        throw new CryptographicException("invalid PrivateKeyInfo");
                    }
                    moduler = publicKeyInfo[0];
                    if (moduler.Tag != 0x02)
                    {
                        throw new CryptographicException("invalid moduler");
                    }
                    // DER stores integers big-endian, but BigInteger expects little-endian bytes.
                    // The DER modulus carries a leading zero when its top bit is set, and after
                    // reversal that zero becomes the high byte, so the value stays positive.
                    moduler.Value = byteReverse(moduler.Value);
                    // The exponent bytes are used as stored, with no reversal.
                    exponent = publicKeyInfo[1];
                    if (exponent.Tag != 0x02)
                    {
                        throw new CryptographicException("invalid exponent");
                    }
                    // Rp2 is the 46 bytes at offsets 39 to 84 of the reply; its ASCII text becomes
                    // the session ID string for a new session.
                    Rp2 = new byte[46];
                    Buffer.BlockCopy(byteServerHello, 39, Rp2, 0, 46);
                    szFromServer = Encoding.ASCII.GetString(Rp2);
                }
                // Rp1 is the 32 bytes at offsets 6 to 37, taken whether or not a certificate was
                // found, so the reply must be at least 38 bytes or BlockCopy throws.
                Rp1 = new byte[32];
                Buffer.BlockCopy(byteServerHello, 6, Rp1, 0, 32);

                // A new session adopts the server's ID bytes and text here, and
                // GenerateSecuritystring runs only in that case; a resumed session keeps its
                // stored ID.
                if (string.IsNullOrEmpty(SessionID))
                {
                    byte_SessionID = Rp2;
                    SessionID = szFromServer;
                    GenerateSecuritystring();
                }
                // _4xbyteInit prepares the seven buffers _41byte to _47byte. Each buffer is then
                // filled from offset k (1 to 7) with M1, M2 and M3 (16 bytes each), Rd1 and Rp1.
                // The first k bytes keep whatever that method set.
                _4xbyteInit();

                Buffer.BlockCopy(M1, 0, _41byte, 1, 16);
                Buffer.BlockCopy(M2, 0, _41byte, 17, 16);
                Buffer.BlockCopy(M3, 0, _41byte, 33, 16);
                Buffer.BlockCopy(Rd1, 0, _41byte, 49, 32);
                Buffer.BlockCopy(Rp1, 0, _41byte, 81, 32);
                // Seven SHA1 hashes over these buffers give Km and Ke1 to Ke6, 20 bytes each. Each
                // buffer must be at least k + 112 bytes long, for example 113 for _41byte and 119
                // for _47byte.
                byte[] Km = vSHA1.ComputeHash(_41byte);

                Buffer.BlockCopy(M1, 0, _42byte, 2, 16);
                Buffer.BlockCopy(M2, 0, _42byte, 18, 16);
                Buffer.BlockCopy(M3, 0, _42byte, 34, 16);
                Buffer.BlockCopy(Rd1, 0, _42byte, 50, 32);
                Buffer.BlockCopy(Rp1, 0, _42byte, 82, 32);
                byte[] Ke1 = vSHA1.ComputeHash(_42byte);

                Buffer.BlockCopy(M1, 0, _43byte, 3, 16);
                Buffer.BlockCopy(M2, 0, _43byte, 19, 16);
                Buffer.BlockCopy(M3, 0, _43byte, 35, 16);
                Buffer.BlockCopy(Rd1, 0, _43byte, 51, 32);
                Buffer.BlockCopy(Rp1, 0, _43byte, 83, 32);
                byte[] Ke2 = vSHA1.ComputeHash(_43byte);

                Buffer.BlockCopy(M1, 0, _44byte, 4, 16);
                Buffer.BlockCopy(M2, 0, _44byte, 20, 16);
                Buffer.BlockCopy(M3, 0, _44byte, 36, 16);
                Buffer.BlockCopy(Rd1, 0, _44byte, 52, 32);
                Buffer.BlockCopy(Rp1, 0, _44byte, 84, 32);
                byte[] Ke3 = vSHA1.ComputeHash(_44byte);

                Buffer.BlockCopy(M1, 0, _45byte, 5, 16);
                Buffer.BlockCopy(M2, 0, _45byte, 21, 16);
                Buffer.BlockCopy(M3, 0, _45byte, 37, 16);
                Buffer.BlockCopy(Rd1, 0, _45byte, 53, 32);
                Buffer.BlockCopy(Rp1, 0, _45byte, 85, 32);
                byte[] Ke4 = vSHA1.ComputeHash(_45byte);

                Buffer.BlockCopy(M1, 0, _46byte, 6, 16);
                Buffer.BlockCopy(M2, 0, _46byte, 22, 16);
                Buffer.BlockCopy(M3, 0, _46byte, 38, 16);
                Buffer.BlockCopy(Rd1, 0, _46byte, 54, 32);
                Buffer.BlockCopy(Rp1, 0, _46byte, 86, 32);
                byte[] Ke5 = vSHA1.ComputeHash(_46byte);

                Buffer.BlockCopy(M1, 0, _47byte, 7, 16);
                Buffer.BlockCopy(M2, 0, _47byte, 23, 16);
                Buffer.BlockCopy(M3, 0, _47byte, 39, 16);
                Buffer.BlockCopy(Rd1, 0, _47byte, 55, 32);
                Buffer.BlockCopy(Rp1, 0, _47byte, 87, 32);
                // Ke6 feeds only byteClientSeedKeyB, which is used only when the decrypt IV is
                // first set.
                byte[] Ke6 = vSHA1.ComputeHash(_47byte);

                // Each Se1 is M1, M2, M3 and one 20-byte hash: 48 + 20 = 68 bytes, hashed with MD5
                // to 16 bytes. The seven digests are then cut into the MAC key and the SEED key
                // and IV material.
                byte[] Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Km, 0, Se1, 48, 20);
                byte[] byteMackeyA = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke1, 0, Se1, 48, 20);
                byte[] byteMackeyB = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke2, 0, Se1, 48, 20);
                byte[] byteServerSeedKeyA = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke3, 0, Se1, 48, 20);
                byte[] byteServerSeedIV = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke4, 0, Se1, 48, 20);
                byte[] byteClientSeedKeyA = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke5, 0, Se1, 48, 20);
                byte[] byteClientSeedIV = vMD5.ComputeHash(Se1);

                Se1 = new byte[68];
                Buffer.BlockCopy(M1, 0, Se1, 0, 16);
                Buffer.BlockCopy(M2, 0, Se1, 16, 16);
                Buffer.BlockCopy(M3, 0, Se1, 32, 16);
                Buffer.BlockCopy(Ke6, 0, Se1, 48, 20);
                byte[] byteClientSeedKeyB = vMD5.ComputeHash(Se1);

                // byte_Mackey is 20 bytes: all 16 bytes of byteMackeyA followed by the first 4
                // bytes of byteMackeyB.
                byte_Mackey = new byte[20];
                Buffer.BlockCopy(byteMackeyA, 0, byte_Mackey, 0, 16);
                Buffer.BlockCopy(byteMackeyB, 0, byte_Mackey, 16, 4);

                // The encrypt key is the second half of byteServerSeedKeyA and the first half of
                // byteServerSeedIV: 8 + 8 = 16 bytes.
                EncSEEDKey = new byte[16];
                Buffer.BlockCopy(byteServerSeedKeyA, 8, EncSEEDKey, 0, 8);
                Buffer.BlockCopy(byteServerSeedIV, 0, EncSEEDKey, 8, 8);

                // The encrypt IV is the second half of byteClientSeedKeyA and the first half of
                // byteClientSeedIV.
                EncSEEDIV = new byte[16];
                Buffer.BlockCopy(byteClientSeedKeyA, 8, EncSEEDIV, 0, 8);
                Buffer.BlockCopy(byteClientSeedIV, 0, EncSEEDIV, 8, 8);

                // The decrypt key and IV are set only while DecSEEDKey is empty. After the first
                // handshake on this instance they keep their first values, while the encrypt key,
                // IV and MAC key are replaced on every handshake. They take the halves the encrypt
                // pair left out, plus half of byteClientSeedKeyB.
                if (DecSEEDKey.Length == 0)
                {
                    DecSEEDKey = new byte[16];
                    Buffer.BlockCopy(byteServerSeedIV, 8, DecSEEDKey, 0, 8);
                    Buffer.BlockCopy(byteClientSeedKeyA, 0, DecSEEDKey, 8, 8);

                    DecSEEDIV = new byte[16];
                    Buffer.BlockCopy(byteClientSeedIV, 8, DecSEEDIV, 0, 8);
                    Buffer.BlockCopy(byteClientSeedKeyB, 0, DecSEEDIV, 8, 8);
                }
                // signedData is the RSA input block and clientKeyExchange its framed ciphertext.
                // signHash is the SEED-encrypted finish message. The two strings hold the Base64
                // forms that both transports start from.
                byte[] signedData = null;
                byte[] signHash = null;
                byte[] clientKeyExchange = null;
                string szClientKeyExchange = string.Empty;
                string szChangeCipherSpec = string.Empty;

                //인증서 위변조 false 일때
                if (certTrue.ToUpper() == "FALSE")
                {
                    //서명알고리즘 SHA1이면 128bytes, 그 외는 256bytes로 처리
                    if (ServerCert.SignatureAlgorithm.FriendlyName.ToUpper().Contains("SHA1"))
                    {
                        // 128-byte layout: 0x00 0x02, then 77 bytes from S3 to S6, a zero at
                        // offset 79, then a 48-byte tail of 0x03 0x00, Rd2 (6), S1 (20) and S2
                        // (20). Counting: 2 + 77 + 1 + 2 + 6 + 40 = 128.
                        signedData = new byte[128];
                        Buffer.BlockCopy(new byte[2] { 0x00, 0x02 }, 0, signedData, 0, 2);
                        Buffer.BlockCopy(S3, 0, signedData, 2, 20);
                        Buffer.BlockCopy(S4, 0, signedData, 22, 20);
                        Buffer.BlockCopy(S5, 0, signedData, 42, 20);
                        Buffer.BlockCopy(S6, 0, signedData, 62, 17);
                        Buffer.BlockCopy(new byte[3] { 0x00, 0x03, 0x00 }, 0, signedData, 79, 3);
                        Buffer.BlockCopy(Rd2, 0, signedData, 82, 6);
                        Buffer.BlockCopy(S1, 0, signedData, 88, 20);
                        Buffer.BlockCopy(S2, 0, signedData, 108, 20);
                    }
                    else
                    {
                        // The 256-byte layout follows the same pattern: 0x00 0x02, then 205 bytes
                        // from S3 to S77 (ten 20-byte fields and 5 bytes), a zero at offset 207,
                        // and the same 48-byte tail ending at offset 255.
                        signedData = new byte[256];
                        Buffer.BlockCopy(new byte[2] { 0x00, 0x02 }, 0, signedData, 0, 2);
                        Buffer.BlockCopy(S3, 0, signedData, 2, 20);
                        Buffer.BlockCopy(S4, 0, signedData, 22, 20);
                        Buffer.BlockCopy(S5, 0, signedData, 42, 20);
                        Buffer.BlockCopy(S6, 0, signedData, 62, 20);
                        Buffer.BlockCopy(S7, 0, signedData, 82, 20);
                        Buffer.BlockCopy(S11, 0, signedData, 102, 20);
                        Buffer.BlockCopy(S22, 0, signedData, 122, 20);
                        Buffer.BlockCopy(S33, 0, signedData, 142, 20);
                        Buffer.BlockCopy(S44, 0, signedData, 162, 20);
                        Buffer.BlockCopy(S55, 0, signedData, 182, 20);
                        Buffer.BlockCopy(S77, 0, signedData, 202, 5);
                        Buffer.BlockCopy(new byte[3] { 0x00, 0x03, 0x00 }, 0, signedData, 207, 3);
                        Buffer.BlockCopy(Rd2, 0, signedData, 210, 6);
                        Buffer.BlockCopy(S1, 0, signedData, 216, 20);
                        Buffer.BlockCopy(S2, 0, signedData, 236, 20);
                    }
                    // The block is reversed so BigInteger reads it as little-endian; its leading
                    // 0x00 becomes the high byte, which keeps the number positive.
                    signedData = byteReverse(signedData);
                    // Plain modular exponentiation with the server's exponent and modulus. No
                    // library padding is added, so the layout above is exactly what gets
                    // encrypted.
                    BigInteger encryptedKey = BigInteger.ModPow(new BigInteger(signedData), new BigInteger(exponent.Value), new BigInteger(moduler.Value));
                    byte[] temp;
                    // The result is trimmed to exactly 128 or 256 bytes with the same name test as
                    // above. ToByteArray is little-endian, so the copy keeps the low-order bytes.
                    if (ServerCert.SignatureAlgorithm.FriendlyName.ToUpper().Contains("SHA1"))
                    {
                        temp = new byte[128];
                        Buffer.BlockCopy(encryptedKey.ToByteArray(), 0, temp, 0, 128);
                    }
                    else
                    {
                        temp = new byte[256];
                        Buffer.BlockCopy(encryptedKey.ToByteArray(), 0, temp, 0, 256);
                    }
                    // clientKeyExchange is 0x10, then a 3-byte length from byteLength, then the
                    // ciphertext reversed back to big-endian: 4 + 128 = 132 bytes for the short
                    // block.
                    clientKeyExchange = new byte[temp.Length + 4];
                    Buffer.BlockCopy(new byte[1] { 0x10 }, 0, clientKeyExchange, 0, 1);
                    Buffer.BlockCopy(byteLength(temp.Length, 3), 0, clientKeyExchange, 1, 3);
                    Buffer.BlockCopy(byteReverse(temp), 0, clientKeyExchange, 4, temp.Length);

                    // The socket path decodes this string back to bytes before sending, so both
                    // transports carry the same content.
                    szClientKeyExchange = Convert.ToBase64String(clientKeyExchange);

                    // Szheader repeats the first four bytes of clientKeyExchange for the
                    // transcripts.
                    byte[] Szheader = new byte[4];
                    Buffer.BlockCopy(new byte[1] { 0x10 }, 0, Szheader, 0, 1);
                    Buffer.BlockCopy(byteLength(temp.Length, 3), 0, Szheader, 1, 3);
                    byte[] Szheader2 = new byte[4] { 0x43, 0x4C, 0x4E, 0x54 };

                    // Both transcripts hold the hello body, the server reply, Szheader, the
                    // big-endian ciphertext, the four fixed Szheader2 bytes, then M1 to M3. They
                    // differ only in their last field: messageHash ends with byte36_48 and goes to
                    // MD5, messageHash2 ends with byte36_40 and goes to SHA1.
                    byte[] messageHash = new byte[szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length + M3.Length + byte36_48.Length];
                    byte[] messageHash2 = new byte[szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length + M3.Length + byte36_40.Length];

                    Buffer.BlockCopy(szLen, 0, messageHash, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, messageHash, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(Szheader, 0, messageHash, szLen.Length + byteServerHello.Length, Szheader.Length);
                    Buffer.BlockCopy(byteReverse(temp), 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length, temp.Length);
                    Buffer.BlockCopy(Szheader2, 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length + temp.Length, Szheader2.Length);
                    Buffer.BlockCopy(M1, 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_48, 0, messageHash, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length + M3.Length, byte36_48.Length);

                    Buffer.BlockCopy(szLen, 0, messageHash2, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, messageHash2, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(Szheader, 0, messageHash2, szLen.Length + byteServerHello.Length, Szheader.Length);
                    Buffer.BlockCopy(byteReverse(temp), 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length, temp.Length);
                    Buffer.BlockCopy(Szheader2, 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length + temp.Length, Szheader2.Length);
                    Buffer.BlockCopy(M1, 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_40, 0, messageHash2, szLen.Length + byteServerHello.Length + Szheader.Length + Szheader2.Length + temp.Length + M1.Length + M2.Length + M3.Length, byte36_40.Length);

                    // The inner MD5 and SHA1 digests (16 and 20 bytes) are wrapped a second time,
                    // each after M1 to M3 and byte5C_48 or byte5C_40, giving messageHash8 and
                    // messageHash9.
                    byte[] messageHash4 = vMD5.ComputeHash(messageHash);
                    byte[] messageHash5 = vSHA1.ComputeHash(messageHash2);
                    byte[] messageHash6 = new byte[M1.Length + M2.Length + M3.Length + byte5C_48.Length + messageHash4.Length];
                    byte[] messageHash7 = new byte[M1.Length + M2.Length + M3.Length + byte5C_40.Length + messageHash5.Length];
                    Buffer.BlockCopy(M1, 0, messageHash6, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash6, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash6, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_48, 0, messageHash6, M1.Length + M2.Length + M3.Length, byte5C_48.Length);
                    Buffer.BlockCopy(messageHash4, 0, messageHash6, M1.Length + M2.Length + M3.Length + byte5C_48.Length, messageHash4.Length);
                    Buffer.BlockCopy(M1, 0, messageHash7, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash7, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash7, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_40, 0, messageHash7, M1.Length + M2.Length + M3.Length, byte5C_40.Length);
                    Buffer.BlockCopy(messageHash5, 0, messageHash7, M1.Length + M2.Length + M3.Length + byte5C_40.Length, messageHash5.Length);
                    byte[] messageHash8 = vMD5.ComputeHash(messageHash6);
                    byte[] messageHash9 = vSHA1.ComputeHash(messageHash7);

                    // messageHash12 is byte_Mackey, byte36_40, seven fixed bytes and the 36 digest
                    // bytes. The "3 + 4" in the size matches those seven bytes, whose last four
                    // equal the header of finMsg below.
                    byte[] messageHash12 = new byte[byte_Mackey.Length + byte36_40.Length + 3 + 4 + messageHash8.Length + messageHash9.Length];
                    Buffer.BlockCopy(byte_Mackey, 0, messageHash12, 0, byte_Mackey.Length);
                    Buffer.BlockCopy(byte36_40, 0, messageHash12, byte_Mackey.Length, byte36_40.Length);
                    Buffer.BlockCopy(new byte[7] { 0x16, 0x00, 0x28, 0x14, 0x00, 0x00, 0x24 }, 0, messageHash12, byte_Mackey.Length + byte36_40.Length, 7);
                    Buffer.BlockCopy(messageHash8, 0, messageHash12, byte_Mackey.Length + byte36_40.Length + 7, messageHash8.Length);
                    Buffer.BlockCopy(messageHash9, 0, messageHash12, byte_Mackey.Length + byte36_40.Length + 7 + messageHash8.Length, messageHash9.Length);
                    // HAS160 runs twice: first over messageHash12, then over byte_Mackey,
                    // byte5C_40 and that first digest, which yields messageHash13.
                    vHas160.update(messageHash12, 0, messageHash12.Length);
                    byte[] messageHash10 = vHas160.digest();
                    byte[] messageHash11 = new byte[byte_Mackey.Length + byte5C_40.Length + messageHash10.Length];
                    Buffer.BlockCopy(byte_Mackey, 0, messageHash11, 0, byte_Mackey.Length);
                    Buffer.BlockCopy(byte5C_40, 0, messageHash11, byte_Mackey.Length, byte5C_40.Length);
                    Buffer.BlockCopy(messageHash10, 0, messageHash11, byte_Mackey.Length + byte5C_40.Length, messageHash10.Length);
                    vHas160.update(messageHash11, 0, messageHash11.Length);
                    byte[] messageHash13 = vHas160.digest();
                    // finMsg is the 4-byte header, the 16 + 20 digest bytes, messageHash13 and 4
                    // fixed trailing bytes. With HAS-160's 20-byte output that is 4 + 36 + 20 + 4
                    // = 64 bytes.
                    byte[] finMsg = new byte[4 + messageHash8.Length + messageHash9.Length + messageHash13.Length + 4];
                    Buffer.BlockCopy(new byte[4] { 0x14, 0x00, 0x00, 0x24 }, 0, finMsg, 0, 4);
                    Buffer.BlockCopy(messageHash8, 0, finMsg, 4, messageHash8.Length);
                    Buffer.BlockCopy(messageHash9, 0, finMsg, 4 + messageHash8.Length, messageHash9.Length);
                    Buffer.BlockCopy(messageHash13, 0, finMsg, 4 + messageHash8.Length + messageHash9.Length, messageHash13.Length);
                    Buffer.BlockCopy(new byte[4] { 0x00, 0x00, 0x00, 0x03 }, 0, finMsg, 4 + messageHash8.Length + messageHash9.Length + messageHash13.Length, 4);
                    // finMsg is encrypted with SEED in CBC mode with PKCS padding, under the
                    // encrypt key and IV just derived; its Base64 becomes the last field sent to
                    // the server.
                    vSEED.ModType = SEED.MODE.AI_CBC;
                    vSEED.PadType = SEED.PADDING.AI_PKCS_PADDING;
                    vSEED.KeyBytes = EncSEEDKey;
                    vSEED.IV = EncSEEDIV;
                    signHash = vSEED.Encrypt(finMsg);
                    szChangeCipherSpec = Convert.ToBase64String(signHash);
                }
                else
                {
                    // Certificate branch: strBytePubCert is the caller's DER certificate and
                    // strBytePkiCert its encrypted private key, both Base64; malformed text throws
                    // FormatException here.
                    byte[] byteDerPublicCert = Convert.FromBase64String(strBytePubCert);
                    byte[] byteDerPrivateCert = Convert.FromBase64String(strBytePkiCert);

                    // This branch always builds the 128-byte layout, whatever the server
                    // certificate's signature algorithm.
                    signedData = new byte[128];
                    Buffer.BlockCopy(new byte[2] { 0x00, 0x02 }, 0, signedData, 0, 2);
                    Buffer.BlockCopy(S3, 0, signedData, 2, 20);
                    Buffer.BlockCopy(S4, 0, signedData, 22, 20);
                    Buffer.BlockCopy(S5, 0, signedData, 42, 20);
                    Buffer.BlockCopy(S6, 0, signedData, 62, 17);
                    Buffer.BlockCopy(new byte[3] { 0x00, 0x03, 0x00 }, 0, signedData, 79, 3);
                    Buffer.BlockCopy(Rd2, 0, signedData, 82, 6);
                    Buffer.BlockCopy(S1, 0, signedData, 88, 20);
                    Buffer.BlockCopy(S2, 0, signedData, 108, 20);
                    signedData = byteReverse(signedData);
                    BigInteger encryptedKey = BigInteger.ModPow(new BigInteger(signedData), new BigInteger(exponent.Value), new BigInteger(moduler.Value));
                    // Unlike the other branch, the ciphertext keeps whatever length ToByteArray
                    // returns, and every later length and offset is computed from tempA1.Length.
                    byte[] tempA1 = encryptedKey.ToByteArray();
                    clientKeyExchange = new byte[tempA1.Length + 4];
                    Buffer.BlockCopy(new byte[1] { 0x10 }, 0, clientKeyExchange, 0, 1);
                    Buffer.BlockCopy(byteLength(tempA1.Length, 3), 0, clientKeyExchange, 1, 3);
                    Buffer.BlockCopy(byteReverse(tempA1), 0, clientKeyExchange, 4, tempA1.Length);
                    byte[] Szheader = new byte[4];
                    Buffer.BlockCopy(new byte[1] { 0x10 }, 0, Szheader, 0, 1);
                    Buffer.BlockCopy(byteLength(tempA1.Length, 3), 0, Szheader, 1, 3);
                    // headeraaa is 0x0B followed by three 3-byte lengths: certificate + 6,
                    // certificate + 3, and the certificate itself. For a 1200-byte certificate
                    // those are 1206, 1203 and 1200.
                    byte[] headeraaa = new byte[10];
                    // headera is six fixed bytes placed between the certificate and the signature
                    // inside clientHandshake.
                    byte[] headera = new byte[6] { 0x0F, 0x00, 0x01, 0x02, 0x01, 0x00 };
                    // These two transcripts place the ciphertext, then headeraaa and the
                    // certificate, and are used only for the signature; the finish transcripts
                    // further down use clientHandshake instead.
                    byte[] Szheader2a = new byte[(szLen.Length + byteServerHello.Length + Szheader.Length + headeraaa.Length + tempA1.Length + M1.Length + M2.Length + M3.Length + byte36_48.Length + byteDerPublicCert.Length)];
                    byte[] messageHash2a = new byte[(szLen.Length + byteServerHello.Length + Szheader.Length + headeraaa.Length + tempA1.Length + M1.Length + M2.Length + M3.Length + byte36_40.Length + byteDerPublicCert.Length)];
                    headeraaa[0] = 0x0B;
                    Buffer.BlockCopy(byteLength(byteDerPublicCert.Length + 6, 3), 0, headeraaa, 1, 3);
                    Buffer.BlockCopy(byteLength(byteDerPublicCert.Length + 3, 3), 0, headeraaa, 4, 3);
                    Buffer.BlockCopy(byteLength(byteDerPublicCert.Length, 3), 0, headeraaa, 7, 3);
                    // handshakeLen is the offset where M1 starts in both signature transcripts.
                    int handshakeLen = szLen.Length + byteServerHello.Length + Szheader.Length + tempA1.Length + headeraaa.Length + byteDerPublicCert.Length;

                    Buffer.BlockCopy(szLen, 0, Szheader2a, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, Szheader2a, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(Szheader, 0, Szheader2a, szLen.Length + byteServerHello.Length, Szheader.Length);
                    Buffer.BlockCopy(byteReverse(tempA1), 0, Szheader2a, szLen.Length + byteServerHello.Length + Szheader.Length, tempA1.Length);
                    Buffer.BlockCopy(headeraaa, 0, Szheader2a, szLen.Length + byteServerHello.Length + Szheader.Length + tempA1.Length, headeraaa.Length);
                    Buffer.BlockCopy(byteDerPublicCert, 0, Szheader2a, szLen.Length + byteServerHello.Length + Szheader.Length + tempA1.Length + headeraaa.Length, byteDerPublicCert.Length);
                    Buffer.BlockCopy(M1, 0, Szheader2a, handshakeLen, M1.Length);
                    Buffer.BlockCopy(M2, 0, Szheader2a, handshakeLen + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, Szheader2a, handshakeLen + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_48, 0, Szheader2a, handshakeLen + M1.Length + M2.Length + M3.Length, byte36_48.Length);

                    Buffer.BlockCopy(szLen, 0, messageHash2a, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, messageHash2a, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(Szheader, 0, messageHash2a, szLen.Length + byteServerHello.Length, Szheader.Length);
                    Buffer.BlockCopy(byteReverse(tempA1), 0, messageHash2a, szLen.Length + byteServerHello.Length + Szheader.Length, tempA1.Length);
                    Buffer.BlockCopy(headeraaa, 0, messageHash2a, szLen.Length + byteServerHello.Length + Szheader.Length + tempA1.Length, headeraaa.Length);
                    Buffer.BlockCopy(byteDerPublicCert, 0, messageHash2a, szLen.Length + byteServerHello.Length + Szheader.Length + tempA1.Length + headeraaa.Length, byteDerPublicCert.Length);
                    Buffer.BlockCopy(M1, 0, messageHash2a, handshakeLen, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash2a, handshakeLen + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash2a, handshakeLen + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_40, 0, messageHash2a, handshakeLen + M1.Length + M2.Length + M3.Length, byte36_40.Length);

                    // Same two-round MD5 and SHA1 construction as the other branch; messageHash0a
                    // joins the 16-byte and 20-byte results into the 36 bytes that get signed.
                    byte[] messageHash4a = vMD5.ComputeHash(Szheader2a);
                    byte[] messageHash5a = vSHA1.ComputeHash(messageHash2a);
                    byte[] messageHash6a = new byte[M1.Length + M2.Length + M3.Length + byte5C_48.Length + messageHash4a.Length];
                    byte[] messageHash7a = new byte[M1.Length + M2.Length + M3.Length + byte5C_40.Length + messageHash5a.Length];
                    Buffer.BlockCopy(M1, 0, messageHash6a, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash6a, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash6a, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_48, 0, messageHash6a, M1.Length + M2.Length + M3.Length, byte5C_48.Length);
                    Buffer.BlockCopy(messageHash4a, 0, messageHash6a, M1.Length + M2.Length + M3.Length + byte5C_48.Length, messageHash4a.Length);
                    Buffer.BlockCopy(M1, 0, messageHash7a, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash7a, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash7a, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_40, 0, messageHash7a, M1.Length + M2.Length + M3.Length, byte5C_40.Length);
                    Buffer.BlockCopy(messageHash5a, 0, messageHash7a, M1.Length + M2.Length + M3.Length + byte5C_40.Length, messageHash5a.Length);
                    byte[] messageHash8a = vMD5.ComputeHash(messageHash6a);
                    byte[] messageHash9a = vSHA1.ComputeHash(messageHash7a);
                    byte[] messageHash0a = new byte[36];
                    Buffer.BlockCopy(messageHash8a, 0, messageHash0a, 0, messageHash8a.Length);
                    Buffer.BlockCopy(messageHash9a, 0, messageHash0a, messageHash8a.Length, messageHash9a.Length);

                    // The certificate object is given the decrypted private key so that
                    // _MD5SHA1_CreateSignature can sign with it.
                    X509Certificate2 personalCert = new X509Certificate2(byteDerPublicCert);

                    // The encrypted key is parsed as a PKCS#8 EncryptedPrivateKeyInfo. Its
                    // algorithm name, salt, iteration count, IV and ciphertext go to
                    // GetSymAlgorithm together with the UTF-8 password, and the returned bytes are
                    // parsed as a PrivateKeyInfo.
                    PKCS8.EncryptedPrivateKeyInfo encryptedInfo = new PKCS8.EncryptedPrivateKeyInfo(byteDerPrivateCert);
                    string Algorithm = encryptedInfo.Algorithm;
                    byte[] Salt = encryptedInfo.Salt;
                    int IterationCount = encryptedInfo.IterationCount;
                    byte[] EncryptedData = encryptedInfo.EncryptedData;
                    byte[] IV = encryptedInfo.IV;
                    byte[] password = System.Text.Encoding.UTF8.GetBytes(strCertPW);
                    PKCS8.PrivateKeyInfo decrytedInfo = new PKCS8.PrivateKeyInfo(GetSymAlgorithm(Algorithm, password, Salt, IterationCount, IV, EncryptedData));
                    // The RSA key is exported to XML with its private parameters and rebuilt by
                    // DecodeRsaPrivateKey as an RSACryptoServiceProvider.
                    string Decrypted = PKCS8.PrivateKeyInfo.DecodeRSA(decrytedInfo.PrivateKey).ToXmlString(true);
                    RSACryptoServiceProvider privateKeyProvider = DecodeRsaPrivateKey(Decrypted);
                    personalCert.PrivateKey = privateKeyProvider;
                    // spDi is the signature over the 36-byte hash pair; its length is used exactly
                    // as returned.
                    byte[] spDi = _MD5SHA1_CreateSignature(personalCert, messageHash0a);

                    // clientHandshake is Szheader, ciphertext, headeraaa, certificate, headera and
                    // signature; the server receives it in place of the bare key exchange.
                    byte[] clientHandshake = new byte[Szheader.Length + tempA1.Length + headeraaa.Length + byteDerPublicCert.Length + headera.Length + spDi.Length];
                    Buffer.BlockCopy(Szheader, 0, clientHandshake, 0, Szheader.Length);
                    Buffer.BlockCopy(byteReverse(tempA1), 0, clientHandshake, Szheader.Length, tempA1.Length);
                    Buffer.BlockCopy(headeraaa, 0, clientHandshake, Szheader.Length + tempA1.Length, headeraaa.Length);
                    Buffer.BlockCopy(byteDerPublicCert, 0, clientHandshake, Szheader.Length + tempA1.Length + headeraaa.Length, byteDerPublicCert.Length);
                    Buffer.BlockCopy(headera, 0, clientHandshake, Szheader.Length + tempA1.Length + headeraaa.Length + byteDerPublicCert.Length, headera.Length);
                    Buffer.BlockCopy(spDi, 0, clientHandshake, Szheader.Length + tempA1.Length + headeraaa.Length + byteDerPublicCert.Length + headera.Length, spDi.Length);

                    // The Base64 of clientHandshake goes into szClientKeyExchange, so the sending
                    // code below treats both branches alike.
                    szClientKeyExchange = Convert.ToBase64String(clientHandshake);

                    byte[] Szheader2 = new byte[4] { 0x43, 0x4C, 0x4E, 0x54 };
                    // These finish transcripts cover the whole clientHandshake, signature
                    // included, followed by Szheader2, M1 to M3 and the byte36 field.
                    byte[] messageHash = new byte[szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length + M3.Length + byte36_48.Length];
                    byte[] messageHash2 = new byte[szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length + M3.Length + byte36_40.Length];

                    Buffer.BlockCopy(szLen, 0, messageHash, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, messageHash, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(clientHandshake, 0, messageHash, szLen.Length + byteServerHello.Length, clientHandshake.Length);
                    Buffer.BlockCopy(Szheader2, 0, messageHash, szLen.Length + byteServerHello.Length + clientHandshake.Length, Szheader2.Length);
                    Buffer.BlockCopy(M1, 0, messageHash, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_48, 0, messageHash, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length + M3.Length, byte36_48.Length);

                    Buffer.BlockCopy(szLen, 0, messageHash2, 0, szLen.Length);
                    Buffer.BlockCopy(byteServerHello, 0, messageHash2, szLen.Length, byteServerHello.Length);
                    Buffer.BlockCopy(clientHandshake, 0, messageHash2, szLen.Length + byteServerHello.Length, clientHandshake.Length);
                    Buffer.BlockCopy(Szheader2, 0, messageHash2, szLen.Length + byteServerHello.Length + clientHandshake.Length, Szheader2.Length);
                    Buffer.BlockCopy(M1, 0, messageHash2, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash2, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash2, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte36_40, 0, messageHash2, szLen.Length + byteServerHello.Length + clientHandshake.Length + Szheader2.Length + M1.Length + M2.Length + M3.Length, byte36_40.Length);

                    byte[] messageHash4 = vMD5.ComputeHash(messageHash);
                    byte[] messageHash5 = vSHA1.ComputeHash(messageHash2);
                    byte[] messageHash6 = new byte[M1.Length + M2.Length + M3.Length + byte5C_48.Length + messageHash4.Length];
                    byte[] messageHash7 = new byte[M1.Length + M2.Length + M3.Length + byte5C_40.Length + messageHash5.Length];
                    Buffer.BlockCopy(M1, 0, messageHash6, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash6, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash6, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_48, 0, messageHash6, M1.Length + M2.Length + M3.Length, byte5C_48.Length);
                    Buffer.BlockCopy(messageHash4, 0, messageHash6, M1.Length + M2.Length + M3.Length + byte5C_48.Length, messageHash4.Length);
                    Buffer.BlockCopy(M1, 0, messageHash7, 0, M1.Length);
                    Buffer.BlockCopy(M2, 0, messageHash7, M1.Length, M2.Length);
                    Buffer.BlockCopy(M3, 0, messageHash7, M1.Length + M2.Length, M3.Length);
                    Buffer.BlockCopy(byte5C_40, 0, messageHash7, M1.Length + M2.Length + M3.Length, byte5C_40.Length);
                    Buffer.BlockCopy(messageHash5, 0, messageHash7, M1.Length + M2.Length + M3.Length + byte5C_40.Length, messageHash5.Length);
                    byte[] messageHash8 = vMD5.ComputeHash(messageHash6);
                    byte[] messageHash9 = vSHA1.ComputeHash(messageHash7);

                    // From here the finish message is built exactly as in the other branch.
                    byte[] messageHash12 = new byte[byte_Mackey.Length + byte36_40.Length + 3 + 4 + messageHash8.Length + messageHash9.Length];
                    Buffer.BlockCopy(byte_Mackey, 0, messageHash12, 0, byte_Mackey.Length);
                    Buffer.BlockCopy(byte36_40, 0, messageHash12, byte_Mackey.Length, byte36_40.Length);
                    Buffer.BlockCopy(new byte[7] { 0x16, 0x00, 0x28, 0x14, 0x00, 0x00, 0x24 }, 0, messageHash12, byte_Mackey.Length + byte36_40.Length, 7);
                    Buffer.BlockCopy(messageHash8, 0, messageHash12, byte_Mackey.Length + byte36_40.Length + 7, messageHash8.Length);
                    Buffer.BlockCopy(messageHash9, 0, messageHash12, byte_Mackey.Length + byte36_40.Length + 7 + messageHash8.Length, messageHash9.Length);
                    vHas160.update(messageHash12, 0, messageHash12.Length);
                    byte[] messageHash10 = vHas160.digest();
                    byte[] messageHash11 = new byte[byte_Mackey.Length + byte5C_40.Length + messageHash10.Length];
                    Buffer.BlockCopy(byte_Mackey, 0, messageHash11, 0, byte_Mackey.Length);
                    Buffer.BlockCopy(byte5C_40, 0, messageHash11, byte_Mackey.Length, byte5C_40.Length);
                    Buffer.BlockCopy(messageHash10, 0, messageHash11, byte_Mackey.Length + byte5C_40.Length, messageHash10.Length);
                    vHas160.update(messageHash11, 0, messageHash11.Length);
                    byte[] messageHash13 = vHas160.digest();
                    byte[] finMsg = new byte[4 + messageHash8.Length + messageHash9.Length + messageHash13.Length + 4];
                    Buffer.BlockCopy(new byte[4] { 0x14, 0x00, 0x00, 0x24 }, 0, finMsg, 0, 4);
                    Buffer.BlockCopy(messageHash8, 0, finMsg, 4, messageHash8.Length);
                    Buffer.BlockCopy(messageHash9, 0, finMsg, 4 + messageHash8.Length, messageHash9.Length);
                    Buffer.BlockCopy(messageHash13, 0, finMsg, 4 + messageHash8.Length + messageHash9.Length, messageHash13.Length);
                    Buffer.BlockCopy(new byte[4] { 0x00, 0x00, 0x00, 0x03 }, 0, finMsg, 4 + messageHash8.Length + messageHash9.Length + messageHash13.Length, 4);
                    vSEED.ModType = SEED.MODE.AI_CBC;
                    vSEED.PadType = SEED.PADDING.AI_PKCS_PADDING;
                    vSEED.KeyBytes = EncSEEDKey;
                    vSEED.IV = EncSEEDIV;
                    signHash = vSEED.Encrypt(finMsg);
                    szChangeCipherSpec = Convert.ToBase64String(signHash);
                }

                // KeyExchageFalse is a field set before sending, so the key exchange and finish go
                // out at most once per instance. Later handshakes still derive fresh keys but skip
                // this step.
                if (!KeyExchageFalse)
                {
                    KeyExchageFalse = true;
                    // Direct mode decodes the Base64 string back into bytes, so either branch
                    // sends exactly what it encoded.
                    if (byteCase == 0)
                    {
                        clientKeyExchange = Convert.FromBase64String(szClientKeyExchange);
                        // Two writes follow. The first is three fixed bytes, a 2-byte length and
                        // the key exchange. The second is nine fixed bytes, a 2-byte length and
                        // the SEED-encrypted finish. The socket is closed afterwards, and each
                        // call creates its own.
                        ServerHello = new byte[clientKeyExchange.Length + 5];
                        Buffer.BlockCopy(new byte[3] { 0x16, 0x03, 0x00 }, 0, ServerHello, 0, 3);
                        Buffer.BlockCopy(byteLength(clientKeyExchange.Length, 2), 0, ServerHello, 3, 2);
                        Buffer.BlockCopy(clientKeyExchange, 0, ServerHello, 5, clientKeyExchange.Length);
                        vSocket.Send(ServerHello, SocketFlags.None);
                        ServerHello = new byte[signHash.Length + 11];
                        Buffer.BlockCopy(new byte[9] { 0x14, 0x03, 0x00, 0x00, 0x01, 0x01, 0x16, 0x03, 0x00 }, 0, ServerHello, 0, 9);
                        Buffer.BlockCopy(byteLength(signHash.Length, 2), 0, ServerHello, 9, 2);
                        Buffer.BlockCopy(signHash, 0, ServerHello, 11, signHash.Length);
                        vSocket.Send(ServerHello, SocketFlags.None);
                        vSocket.Close();
                    }
                    else
                    {
                        // HTTP mode joins four '&'-separated fields after "SID=": the server's
                        // session text, the key exchange with its hex length, one fixed field, and
                        // the finish with its hex length. szFromServer is set only when this call
                        // found a certificate in the reply; otherwise it is empty here.
                        szReceive = "SID=" + szFromServer + "&";
                        szReceive += "160300" + string.Format("{0,4:X4}", szClientKeyExchange.Length) + szClientKeyExchange + "&";
                        szReceive += "1403000004AQ==&";
                        szReceive += "160300" + string.Format("{0,4:X4}", szChangeCipherSpec.Length) + szChangeCipherSpec;
                        // The response to /keyex is not read.
                        vXecure.Send("http://" + szXendIp + ":" + xaddr.Split(':')[2] + "/keyex", szReceive);
                    }
                }

                //인증서 위변조 true 일때
                if (certTrue.ToUpper() == "TRUE")
                {
                    // With certTrue set to TRUE, the call ends after the handshake and returns the
                    // session ID; postdata is not encrypted.
                    return SessionID;
                }
            }
            //2. End Handshake

            vSEED.ModType = SEED.MODE.AI_CBC;
            // Data stage, reached by GET calls that did not return above and by every non-GET
            // call. It uses the encrypt key, IV and MAC key from the latest handshake on this
            // instance.
            vSEED.PadType = SEED.PADDING.AI_PKCS_PADDING;
            vSEED.KeyBytes = EncSEEDKey;
            vSEED.IV = EncSEEDIV;
            // A null postdata is treated as empty here, so encryption and the MAC still run before
            // the result is chosen.
            byte[] encIn = enc.GetBytes(postdata ?? string.Empty);
            string strPost = Convert.ToBase64String(vSEED.Encrypt(encIn));
            // The first HAS160 input is byte_Mackey (20 bytes), 40 bytes of byte36_40 and the
            // encoded plaintext; for 3 bytes of postdata that is 63 bytes. The MAC covers the
            // plaintext, not the ciphertext.
            byte[] outerMac = new byte[60 + encIn.Length];
            Buffer.BlockCopy(byte_Mackey, 0, outerMac, 0, 20);
            Buffer.BlockCopy(byte36_40, 0, outerMac, 20, 40);
            Buffer.BlockCopy(encIn, 0, outerMac, 60, encIn.Length);
            vHas160.update(outerMac, 0, outerMac.Length);
            byte[] outerHash = vHas160.digest();
            // The second input is byte_Mackey, 40 bytes of byte5C_40 and the 20-byte first digest,
            // 80 bytes in total, hashed by a fresh HAS160 instance.
            byte[] innerMac = new byte[80];
            Buffer.BlockCopy(byte_Mackey, 0, innerMac, 0, 20);
            Buffer.BlockCopy(byte5C_40, 0, innerMac, 20, 40);
            Buffer.BlockCopy(outerHash, 0, innerMac, 60, outerHash.Length);
            vHas160 = new HAS160();
            vHas160.update(innerMac, 0, innerMac.Length);
            // strMac is the Base64 of the second digest.
            string strMac = Convert.ToBase64String(vHas160.digest());

            // Empty or null postdata gives only the session ID for GET and null for any other
            // option.
            if (postdata == "" || postdata == null)
            {
                if (option.ToUpper() == "GET")
                {
                    result = SessionID;
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                if (postdata != "")
                {
                    // Results join fields with ';': GET gives session;cipher;mac and POST gives
                    // cipher;mac. Any other option with postdata leaves result as the empty string
                    // it started as.
                    if (option.ToUpper() == "GET")
                    {
                        result = SessionID + ';' + strPost + ';' + strMac;
                    }
                    else if (option.ToUpper() == "POST")
                    {
                        result = strPost + ';' + strMac;
                    }
                }
            }

            return result;
        }
    }
}
