using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Security;
using Mono.Security.X509;
using Melralia.BravoVex.Scraping.Interface;

namespace Examples
{
    /// <summary>
    /// Makes an NPKI certificate folder for the examples: folder\NPKI\yessign\USER\cn=...\signCert.der (self-signed,
    /// issuer O=yessign) and signPri.key (PKCS#8 EncryptedPrivateKeyInfo, seedCBCWithSHA1: PBKDF1-SHA1, SEED-CBC).
    /// </summary>
    public static class TestCertificate
    {
        public static string Write(string folder, string cn, string password)
        {
            RSA rsa = RSA.Create();
            rsa.KeySize = 2048;
            X509CertificateBuilder builder = new X509CertificateBuilder(3)
            {
                SerialNumber = new byte[] { 0x01, 0x23, 0x45, 0x67 },
                IssuerName = "C=kr, O=yessign, OU=AccreditedCA, CN=yessignCA Class 2",
                SubjectName = "C=kr, O=yessign, OU=personal4IB, CN=" + cn,
                NotBefore = DateTime.Now.AddDays(-1),
                NotAfter = DateTime.Now.AddYears(1),
                SubjectPublicKey = rsa,
                Hash = "SHA256"
            };
            string dir = Path.Combine(folder, "NPKI", "yessign", "USER", "cn=" + cn + ",ou=personal4IB,o=yessign,c=kr");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "signCert.der"), builder.Sign(rsa));

            byte[] salt = { 1, 2, 3, 4, 5, 6, 7, 8 };
            int iterations = 2048;
            byte[] dk = Encoding.UTF8.GetBytes(password);
            Array.Resize(ref dk, dk.Length + salt.Length);
            Buffer.BlockCopy(salt, 0, dk, dk.Length - salt.Length, salt.Length);
            using (SHA1 sha1 = SHA1.Create())
            {
                for (int i = 0; i < iterations; i++) dk = sha1.ComputeHash(dk);
                byte[] key = new byte[16], iv = new byte[16], tail = new byte[4];
                Buffer.BlockCopy(dk, 0, key, 0, 16);
                Buffer.BlockCopy(dk, 16, tail, 0, 4);
                Buffer.BlockCopy(sha1.ComputeHash(tail), 0, iv, 0, 16);
                Mono.Security.Cryptography.PKCS8.PrivateKeyInfo plain = new Mono.Security.Cryptography.PKCS8.PrivateKeyInfo
                {
                    Algorithm = "1.2.840.113549.1.1.1",
                    PrivateKey = Mono.Security.Cryptography.PKCS8.PrivateKeyInfo.Encode(rsa)
                };
                SEED seed = new SEED { KeyBytes = key, IV = iv, ModType = SEED.MODE.AI_CBC, PadType = SEED.PADDING.AI_PKCS_PADDING };
                ASN1 parameters = new ASN1(0x30);
                parameters.Add(new ASN1(0x04, salt));
                parameters.Add(ASN1Convert.FromInt32(iterations));
                ASN1 algorithm = new ASN1(0x30);
                algorithm.Add(ASN1Convert.FromOid("1.2.410.200004.1.15"));
                algorithm.Add(parameters);
                ASN1 encrypted = new ASN1(0x30);
                encrypted.Add(algorithm);
                encrypted.Add(new ASN1(0x04, seed.Encrypt(plain.GetBytes())));
                File.WriteAllBytes(Path.Combine(dir, "signPri.key"), encrypted.GetBytes());
            }
            return dir;
        }
    }
}
