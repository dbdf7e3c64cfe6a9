extern alias PortableBouncyCastle;
using PortableBouncyCastle::Org.BouncyCastle.Crypto.Engines;
using PortableBouncyCastle::Org.BouncyCastle.Crypto.Parameters;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Security
{
    /// <summary>
    /// ARIA 블록 암호(16바이트 블록, 128/192/256비트 키). 암호 연산은 BouncyCastle의 AriaEngine이 합니다.
    /// </summary>
    public class ARIAEngine
    {
        private readonly int keySize;
        private byte[] key;
        private AriaEngine engine;

        public ARIAEngine(int keySize)
        {
            this.keySize = keySize;
        }

        /// <summary>키(keySize/8 바이트)를 넣습니다.</summary>
        public void SetKey(byte[] masterKey)
        {
            key = new byte[keySize / 8];
            System.Array.Copy(masterKey, key, System.Math.Min(masterKey.Length, key.Length));
            engine = null;
        }

        /// <summary>넣은 키로 라운드 키를 만듭니다.</summary>
        public void SetupRoundKeys()
        {
            engine = new AriaEngine();
            engine.Init(true, new KeyParameter(key));
        }

        /// <summary>plain의 offset부터 한 블록(16바이트)을 암호화합니다.</summary>
        public byte[] Encrypt(byte[] plain, int offset)
        {
            if (engine == null) SetupRoundKeys();
            byte[] result = new byte[16];
            engine.ProcessBlock(plain, offset, result, 0);
            return result;
        }
    }
}
