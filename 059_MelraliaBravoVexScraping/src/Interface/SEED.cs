using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// SEED 블록 암호 (KISA 표준, 128비트 블록/키). ECB 또는 CBC, PKCS 패딩 또는 패딩 없음. 
    /// 암호 연산은 BouncyCastle의 SeedEngine이 한다.
    /// </summary>
    public class SEED
    {
        public enum MODE { AI_ECB, AI_CBC }
        public enum PADDING { AI_NO_PADDING, AI_PKCS_PADDING }

        public byte[] KeyBytes { get; set; }
        public byte[] IV { get; set; }
        public MODE ModType { get; set; } = MODE.AI_CBC;
        public PADDING PadType { get; set; } = PADDING.AI_PKCS_PADDING;

        public byte[] Encrypt(byte[] input)
        {
            return Process(true, input);
        }

        public byte[] Decrypt(byte[] input)
        {
            return Process(false, input);
        }

        private byte[] Process(bool forEncryption, byte[] input)
        {
            IBlockCipher engine = new SeedEngine();
            ICipherParameters parameters = new KeyParameter(KeyBytes);
            if (ModType == MODE.AI_CBC)
            {
                engine = new CbcBlockCipher(engine);
                parameters = new ParametersWithIV(parameters, IV ?? new byte[16]);
            }
            BufferedBlockCipher cipher = PadType == PADDING.AI_PKCS_PADDING
                ? new PaddedBufferedBlockCipher(engine, new Pkcs7Padding())
                : new BufferedBlockCipher(engine);
            cipher.Init(forEncryption, parameters);
            return cipher.DoFinal(input);
        }
    }
}
