using System;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// HAS-160 해시 (TTAS.KO-12.0011, 160비트). update로 넣고 digest로 값을 받은 뒤 처음 상태로 돌아간다.
    /// </summary>
    public class HAS160
    {
        private static readonly int[] Shift = { 5, 11, 7, 15, 6, 13, 8, 14, 7, 12, 9, 11, 8, 15, 6, 12, 9, 14, 5, 13 };
        private static readonly int[] RoundShift = { 10, 17, 25, 30 };
        private static readonly uint[] RoundConst = { 0x00000000, 0x5A827999, 0x6ED9EBA1, 0x8F1BBCDC };
        // 라운드마다 쓰는 확장 단어의 순서 (16..31은 네 단어씩 XOR한 확장 단어)
        private static readonly int[] Order =
        {
            18, 0, 1, 2, 3, 19, 4, 5, 6, 7, 16, 8, 9, 10, 11, 17, 12, 13, 14, 15,
            22, 3, 6, 9, 12, 23, 15, 2, 5, 8, 20, 11, 14, 1, 4, 21, 7, 10, 13, 0,
            26, 12, 5, 14, 7, 27, 0, 9, 2, 11, 24, 4, 13, 6, 15, 25, 8, 1, 10, 3,
            30, 7, 2, 13, 8, 31, 3, 14, 9, 4, 28, 15, 10, 5, 0, 29, 11, 6, 1, 12
        };
        // 확장 단어 16..31을 만드는 네 단어씩의 묶음
        private static readonly int[,] Expand =
        {
            { 0, 1, 2, 3 }, { 4, 5, 6, 7 }, { 8, 9, 10, 11 }, { 12, 13, 14, 15 },
            { 3, 6, 9, 12 }, { 2, 5, 8, 15 }, { 1, 4, 11, 14 }, { 0, 7, 10, 13 },
            { 5, 7, 12, 14 }, { 0, 2, 9, 11 }, { 4, 6, 13, 15 }, { 1, 3, 8, 10 },
            { 2, 7, 8, 13 }, { 3, 4, 9, 14 }, { 0, 5, 10, 15 }, { 1, 6, 11, 12 }
        };

        private readonly uint[] _state = new uint[5];
        private readonly byte[] _block = new byte[64];
        private int _blockLength;
        private long _totalLength;

        public HAS160()
        {
            Reset();
        }

        public void Reset()
        {
            _state[0] = 0x67452301; _state[1] = 0xEFCDAB89; _state[2] = 0x98BADCFE; _state[3] = 0x10325476; _state[4] = 0xC3D2E1F0;
            _blockLength = 0;
            _totalLength = 0;
        }

        public void update(byte[] input, int offset, int length)
        {
            for (int i = 0; i < length; i++)
            {
                _block[_blockLength++] = input[offset + i];
                if (_blockLength == 64)
                {
                    Compress();
                    _blockLength = 0;
                }
            }
            _totalLength += length;
        }

        public byte[] digest()
        {
            long bits = _totalLength * 8;
            byte[] pad = new byte[(_blockLength < 56 ? 56 : 120) - _blockLength + 8];
            pad[0] = 0x80;
            for (int i = 0; i < 8; i++)
            {
                pad[pad.Length - 8 + i] = (byte)(bits >> (8 * i));
            }
            update(pad, 0, pad.Length);
            byte[] result = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                result[i] = (byte)(_state[i / 4] >> (8 * (i % 4)));
            }
            Reset();
            return result;
        }

        private static uint Rotl(uint x, int n)
        {
            return (x << n) | (x >> (32 - n));
        }

        private void Compress()
        {
            uint[] w = new uint[32];
            for (int i = 0; i < 16; i++)
            {
                w[i] = BitConverter.ToUInt32(_block, i * 4);
            }
            for (int i = 0; i < 16; i++)
            {
                w[16 + i] = w[Expand[i, 0]] ^ w[Expand[i, 1]] ^ w[Expand[i, 2]] ^ w[Expand[i, 3]];
            }
            uint a = _state[0], b = _state[1], c = _state[2], d = _state[3], e = _state[4];
            for (int i = 0; i < 80; i++)
            {
                int round = i / 20;
                uint f = round == 0 ? (b & c) | (~b & d) : round == 2 ? c ^ (b | ~d) : b ^ c ^ d;
                uint t = Rotl(a, Shift[i % 20]) + f + e + w[Order[i]] + RoundConst[round];
                e = d;
                d = c;
                c = Rotl(b, RoundShift[round]);
                b = a;
                a = t;
            }
            _state[0] += a; _state[1] += b; _state[2] += c; _state[3] += d; _state[4] += e;
        }
    }
}
