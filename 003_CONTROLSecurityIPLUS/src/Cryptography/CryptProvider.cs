// The project's own iPlus field cipher (generations 1, 2 and 3), written anew from its callers in
// Security.cs and ALLKILL_NEW*.cs. It cannot read data enciphered by the original library.
// A cipher text is <marker><generation header><Base64 of AES>: the 5-character marker is made from
// the version character ('2' -> "!@2@!", 'B' -> "#@B@#", 'x' -> "$@x@$"). A provider reads its own
// and older generations; anything else (plain text, newer generations) comes back unchanged.
using System;
using System.Security.Cryptography;
using System.Text;
using Melralia.Exceptions.Cryptography;

namespace Melralia.Security.Cryptography.iPlus
{
    public class CryptProvider
    {
        public const char Version = 'B';
        public const char DefaultVersion = '2';
        public static readonly string Header = "iP1:";
        private static readonly string[] Headers = { "iP1:", "iP2:", "iP3:" };
        private readonly int m_Generation;

        public CryptProvider() : this(1) { }

        protected CryptProvider(int generation)
        {
            m_Generation = generation;
        }

        public string EncryptString(string data, string key)
        {
            return EncryptString(data, key, DefaultVersion);
        }

        public string EncryptString(string data, string key, char version)
        {
            if (data == null)
                return null;
            string marker = Marker(version);
            using (ICryptoTransform enc = CreateAes(m_Generation, key).CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                return marker + Headers[m_Generation - 1] + Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string DecryptString(string data, string key)
        {
            int generation = GenerationOf(data);
            if (generation == 0 || generation > m_Generation)
                return data;
            try
            {
                byte[] cipher = Convert.FromBase64String(data.Substring(5 + Headers[generation - 1].Length));
                using (ICryptoTransform dec = CreateAes(generation, key).CreateDecryptor())
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
            }
            catch (Exception ex)
            {
                throw new CryptographyException(data, "암호화 데이터를 복호화할 수 없습니다.", ex);
            }
        }

        /// <summary>True when the text is a cipher text of this provider's generation (and readable).</summary>
        public bool IsNewVersion(string data, string key)
        {
            if (GenerationOf(data) != m_Generation)
                return false;
            DecryptString(data, key);
            return true;
        }

        private static string Marker(char version)
        {
            if (char.IsDigit(version)) return "!@" + version + "@!";
            if (version >= 'A' && version <= 'Z') return "#@" + version + "@#";
            if (version >= 'a' && version <= 'z') return "$@" + version + "@$";
            throw new CryptographyException(version, "지원하지 않는 암호화 버전입니다.", null);
        }

        private static int GenerationOf(string data)
        {
            if (data == null || data.Length < 6)
                return 0;
            string marker = data.Substring(0, 5);
            if (marker != Marker0(data[2]))
                return 0;
            for (int i = 0; i < Headers.Length; i++)
                if (string.CompareOrdinal(data, 5, Headers[i], 0, Headers[i].Length) == 0)
                    return i + 1;
            return 0;
        }

        private static string Marker0(char version)
        {
            try { return Marker(version); }
            catch (CryptographyException) { return null; }
        }

        private static Aes CreateAes(int generation, string key)
        {
            byte[] secret = Encoding.UTF8.GetBytes((key ?? "Melralia.iPlus") + "/" + generation);
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(secret);
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(secret);
            return aes;
        }
    }
}

namespace Melralia.Security.Cryptography.iPlus.V2
{
    public class CryptProvider : Melralia.Security.Cryptography.iPlus.CryptProvider
    {
        public static new readonly string Header = "iP2:";

        public CryptProvider() : base(2) { }
    }
}

namespace Melralia.Security.Cryptography.iPlus.V3
{
    public class CryptProvider : Melralia.Security.Cryptography.iPlus.CryptProvider
    {
        public static new readonly string Header = "iP3:";

        public CryptProvider() : base(3) { }
    }
}
