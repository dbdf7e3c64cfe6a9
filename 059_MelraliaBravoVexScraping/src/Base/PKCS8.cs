using System;
using System.Security.Cryptography;
using Mono.Security;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// PKCS#8 개인키 정보. 암호화된 키는 PBES1(salt, 반복횟수)과 PBES2(PBKDF2 파라미터, 암호화 IV)를 모두 읽는다.
    /// 평문 키 해석은 Mono.Security의 PKCS8이 한다.
    /// </summary>
    public sealed class PKCS8
    {
        private PKCS8() { }

        public class PrivateKeyInfo
        {
            private readonly Mono.Security.Cryptography.PKCS8.PrivateKeyInfo _info;

            public PrivateKeyInfo(byte[] data)
            {
                _info = new Mono.Security.Cryptography.PKCS8.PrivateKeyInfo(data);
            }

            public byte[] PrivateKey
            {
                get { return _info.PrivateKey; }
            }

            public static RSA DecodeRSA(byte[] keypair)
            {
                return Mono.Security.Cryptography.PKCS8.PrivateKeyInfo.DecodeRSA(keypair);
            }
        }

        public class EncryptedPrivateKeyInfo
        {
            public string Algorithm { get; private set; }
            public byte[] Salt { get; private set; }
            public int IterationCount { get; private set; }
            public byte[] IV { get; private set; }
            public byte[] EncryptedData { get; private set; }

            /// <summary>
            /// SEQUENCE { AlgorithmIdentifier { OID, 파라미터 }, OCTET STRING 암호문 }
            /// </summary>
            public EncryptedPrivateKeyInfo(byte[] data)
            {
                ASN1 info = new ASN1(data);
                if (info.Tag != 0x30 || info.Count < 2)
                {
                    throw new CryptographicException("invalid EncryptedPrivateKeyInfo");
                }
                ASN1 algorithm = info[0];
                Algorithm = ASN1Convert.ToOid(algorithm[0]);
                ASN1 parameters = algorithm.Count > 1 ? algorithm[1] : null;
                if (parameters != null && parameters.Count > 0 && parameters[0].Tag == 0x30)
                {
                    // PBES2: { keyDerivationFunc { OID, { salt, 반복횟수, ... } }, encryptionScheme { OID, IV } }
                    ReadSaltAndCount(parameters[0][1]);
                    ASN1 scheme = parameters[1];
                    if (scheme.Count > 1 && scheme[1].Tag == 0x04)
                    {
                        IV = scheme[1].Value;
                    }
                }
                else if (parameters != null)
                {
                    ReadSaltAndCount(parameters);
                }
                EncryptedData = info[1].Value;
            }

            private void ReadSaltAndCount(ASN1 parameters)
            {
                Salt = parameters[0].Value;
                IterationCount = ASN1Convert.ToInt32(parameters[1]);
            }
        }
    }
}
