/*
 * Shrinks byte arrays with Deflate and restores them. Compress writes the whole input through a
 * DeflateStream into a MemoryStream and returns its bytes. Decompress wraps the input in a
 * MemoryStream, reads it back through a decompressing DeflateStream and leaves the reading loop to
 * ReadStream. Both methods drop their own reference to the input and force a garbage collection
 * before the bulk of the work. Both also close their streams in finally blocks whether or not an
 * exception is rethrown.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Melralia.BravoVex.SmartA.ExpansionPack.IO
{
    /// <summary>
    /// MemoryStream을 zip 압축 및 압축해제 하여.. 전송량을 줄여보고자 함..
    /// WCF 서비스 상에서 Byte 배열로 넘어가는 데이터이다보니 큰 배열 크기는 제한(오류 발생)이 된다..
    /// 따라서 최대한 압축하여 전송량을 줄이려는 노력에 따른 기능 추가
    /// </summary>
    public static class BinaryZipper
    {
        /// <summary>
        /// Byte 배열 형태로 넘어온 Stream을 압축 하여 넘겨줌
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] buffers)
        {
            MemoryStream originalMS = null;
            DeflateStream zipStream = null;

            try
            {
                originalMS = new MemoryStream();
                zipStream = new DeflateStream(originalMS, CompressionMode.Compress);

                zipStream.Write(buffers, 0, buffers.Length);
                buffers = null;
                GC.Collect();

                zipStream.Flush();
                // Closing the DeflateStream writes its final compressed block into originalMS.
                // ToArray is read after that, since MemoryStream still returns its contents once
                // closed, and the second Close in finally has nothing left to flush.
                zipStream.Close();

                return originalMS.ToArray();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (zipStream != null)
                {
                    zipStream.Close();
                }

                if (originalMS != null)
                {
                    originalMS.Close();
                }
            }
        }

        /// <summary>
        /// 압축된 Byte 배열을 다시 Byte 배열(원래대로)로 변환함
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] buffers)
        {
            MemoryStream originalMS = null;
            DeflateStream zipStream = null;

            try
            {
                // The compressed length is kept before the reference is dropped because ReadStream
                // uses it to size its output buffer.
                int length = buffers.Length;

                originalMS = new MemoryStream(buffers);
                buffers = null;
                GC.Collect();

                originalMS.Position = 0;

                zipStream = new DeflateStream(originalMS, CompressionMode.Decompress);

                return ReadStream(zipStream, length);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (zipStream != null)
                {
                    zipStream.Close();
                }

                if (originalMS != null)
                {
                    originalMS.Close();
                }
            }
        }

        internal static byte[] ReadStream(Stream stream, int length)
        {
            byte[] buffers = null;
            int length2 = 0;

            try
            {
                var tempBuf = new byte[100];

                // Initial capacity is three times the compressed size, so 1,000 compressed bytes
                // start a 3,000-byte buffer; larger output simply grows the MemoryStream.
                using (MemoryStream tempMS = new MemoryStream(length * 3))
                {
                    while (true)
                    { 
                        // Reads in 100-byte chunks until Read returns 0 at the end of the data,
                        // writing only the count actually read because a chunk may come back
                        // partly filled. The source stream is left open for the caller to close.
                        length2 = stream.Read(tempBuf, 0, tempBuf.Length);

                        if (length2 <= 0)
                        {
                            buffers = tempMS.ToArray();
                            break;
                        }

                        tempMS.Write(tempBuf, 0, length2);
                    }  
                }
            }
            catch
            {
                throw;
            }

            return buffers;
        }
    }
}
