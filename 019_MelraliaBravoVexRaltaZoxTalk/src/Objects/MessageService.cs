/*
 * MessageService sends chat messages and uploads attachments to a server, using URLs it looks up
 * by protocol code: P013 for messages, P005 for attachment info and P006 for file blocks. Send and
 * AttachFileInfo build a JSON object with a "header" from MakeHeader and a "body" dictionary, post
 * it with DoPost, and throw with the server's message unless the reply code is "0". AttachFileSend
 * splits each file into fixed-size blocks using GetFileBlockCount and GetFileBlockSize. It then
 * uploads each block as a separate multipart POST through InnerAttachFileSend, which reads the
 * bytes with GetFileBlockBuffer. The protocol table is shared static state, and each method loads
 * it only when it is still null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    /// <summary>
    /// 메시지 서비스
    /// </summary>
    public class MessageService : SerivceBase
    {
        /// <summary>
        /// 메시지 서비스
        /// </summary>
        /// <param name="corpID"></param>
        /// <param name="userID"></param>
        public MessageService(string corpID, string userID) : base(corpID, userID) { }

        #region 메시지 전송
        /// <summary>
        /// 메시지 발신(외부 연동)
        /// </summary>
        /// <param name="receivers">수신자들 ID</param>        
        /// <param name="message">메시지 내용</param>
        public bool Send(string message, string receivers, int mid, int did, string uid, bool receipt, bool secure)
        {
            // The protocol table is static and shared, so it is loaded only on first use; the
            // lookup below needs it filled.
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol prt = ProtocolService.Protocols["P013"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("content", message);
            body.Add("recvUserId", receivers);
            body.Add("attachMid", mid);
            body.Add("attachDid", did);
            body.Add("attachUid", uid);
            // The server expects the receipt and secure flags as the strings "1" and "0", not as
            // JSON booleans.
            body.Add("receiptYn", (receipt ? "1" : "0"));
            body.Add("secureYn", (secure ? "1" : "0"));

            // The serialized request has the shape {"header": {...}, "body": {...}}, which Send
            // and AttachFileInfo both use.
            Dictionary<string, Dictionary<string, object>> parameter = new Dictionary<string, Dictionary<string, object>>();
            parameter.Add("header", MakeHeader("P013", ""));
            parameter.Add("body", body);

            string request = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);
            string responseText = DoPost(prt.Url, request);

            Response res = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseText);
            // A server code other than "0" ends the call with an exception carrying the server's
            // message, so Send never returns false.
            if (res.Code != "0")
                throw new Exception(res.Message);

            return true;            
        }        
        #endregion

        #region 첨부파일 메시지 전송
        /// <summary>
        /// 첨부파일 전송
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        private bool InnerAttachFileSend(string uid, Dictionary<string, string> para)
        {
            // Uploads one part of one file as multipart POST to the P006 URL. It returns true when
            // the server answers with code "0" and throws with the server's message otherwise.
            bool ret = false;
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol prt = ProtocolService.Protocols["P006"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("companyId", CorpID);
            body.Add("userId", UserID);
            // fileNum and partNum are parsed back to numbers so they serialize as integers;
            // int.Parse throws if the stored string is not numeric.
            body.Add("fileNum", int.Parse(para["fileNum"].ToString()));
            body.Add("partNum", int.Parse(para["partNum"].ToString()));
            // blockSize is the real byte count of this part, which is shorter for a final partial
            // block, while fileBlockSize is the nominal size used to compute offsets.
            body.Add("blockSize", para["blockSize"].ToString());
            body.Add("uid", uid);

            // 분할별 전송할 파일 buffer를 가져옴
            int numPartNo = System.Convert.ToInt32(para["partNum"]);
            // The offset comes from the nominal size: with fileBlockSize 1000 and partNum 3, the
            // read starts at byte 2000.
            long lngBlockSize = System.Convert.ToInt64(para["fileBlockSize"]);
            // The buffer is null when the part has no bytes or the file cannot be opened; the
            // request then holds only the form fields and the trailer.
            byte[] bufData = GetFileBlockBuffer(para["filePath"], numPartNo, lngBlockSize);


            // 멀티파트 업로드 구성
            string strBoundary = System.Guid.NewGuid().ToString().Replace("-", "");
            string strData = string.Empty;
            string strTrailer = string.Empty;

            // 파라메타 구성 하기
            foreach (System.Collections.Generic.KeyValuePair<string, object> objParam in body)
            {
                // Each body entry becomes its own form-data part, in the dictionary's insertion
                // order.
                strData += "--" + strBoundary + "\r\n";
                strData += "Content-Disposition: form-data; ";
                strData += "name=\"" + objParam.Key + "\"" + "\r\n\r\n";
                strData += objParam.Value + "\r\n";
            }

            // 파일명
            strData += "--" + strBoundary + "\r\n";
            strData += "Content-Disposition: form-data; ";
            // The filename sent is the full path as given by the caller, not just the file name.
            strData += "name=\"file\"; " + "filename=\"" + para["filePath"].ToString() + "\"" + "\r\n";
            strData += "Content-Type: application/octet-stream" + "\r\n\r\n";

            // 트레일러 구하기
            strTrailer += "\r\n";
            // A boundary followed by "--" marks the end of the multipart body, after the file
            // bytes.
            strTrailer += "--" + strBoundary + "--";

            // 요청 생성하기
            System.Net.WebRequest objReq = System.Net.WebRequest.Create(prt.Url);
            objReq.ContentType = "multipart/form-data; boundary=" + strBoundary;
            objReq.Method = "POST";

            // 바이트 인코딩 하기
            byte[] bufParamData = System.Text.Encoding.UTF8.GetBytes(strData);
            byte[] bufTrailer = System.Text.Encoding.UTF8.GetBytes(strTrailer);

            // 길이 구하기
            long intPostLength = 0;
            // 데이타 파리메타
            intPostLength += bufParamData.Length;
            // 파일 길이
            if (bufData != null)
            {
                intPostLength += bufData.Length;
            }
            // 트레일러의 길이
            intPostLength += bufTrailer.Length;

            // Request(컨텐츠) 길이 갱신
            objReq.ContentLength = intPostLength;

            // 형식배열을 만든다
            long intPosition = 0;
            // The request is built in a single array (headers, file bytes, trailer) so that
            // ContentLength matches exactly what is written to the stream.
            byte[] objRequest = new byte[intPostLength];

            System.Array.Copy(bufParamData, 0, objRequest, intPosition, bufParamData.Length);
            intPosition += bufParamData.Length;

            if (bufData != null)
            {
                System.Array.Copy(bufData, 0, objRequest, intPosition, bufData.Length);
                intPosition += bufData.Length;
            }

            System.Array.Copy(bufTrailer, 0, objRequest, intPosition, bufTrailer.Length);

            // 스트림 가져오기
            using (System.IO.Stream objStream = objReq.GetRequestStream())
            {
                // 스트림쓰기
                objStream.Write(objRequest, 0, objRequest.Length);
                // 스트림 전송
                objStream.Flush();
                // 스트림 닫기
                objStream.Close();
            }

            // 반환된 결과를 스트링에 담기
            string strResult = string.Empty;

            // Response 얻어오기
            using (System.Net.WebResponse objRes = objReq.GetResponse())
            {
                if (objRes == null)
                {
                    // In this case the method returns false instead of throwing.
                    return ret;
                }

                // 수신된 스트림을 가져와서 스트림 읽기 구현
                using (System.IO.StreamReader objReader = new System.IO.StreamReader(objRes.GetResponseStream()))
                {
                    // 모든 데이터 가져오기
                    strResult = objReader.ReadToEnd().Trim();
                }
            }

            // The multipart reply is checked in the same way as the JSON calls: code "0" means
            // success.
            Response res = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(strResult);
            if (res.Code != "0")
                throw new Exception(res.Message);

            return true;
        }

        /// <summary>
        /// 파일 전체 블럭의 개수를 가져옴
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="blockSize"></param>
        /// <returns></returns>
        private int GetFileBlockCount(string filePath, long blockSize)
        {
            // Zero is returned for a missing, unreadable, unseekable or empty file, so
            // AttachFileSend sends no parts for such a file.
            int count = 0;

            FileStream fs = null;
            try
            {
                FileInfo fi = new System.IO.FileInfo(filePath);
                if (!fi.Exists)
                {
                    return count;
                }
                fs = fi.OpenRead();
                if (!fs.CanRead || !fs.CanSeek)
                {
                    return count;
                }
                if (fs.Length > 0)
                {
                    // This rounds up. A 2500-byte file with 1000-byte blocks gives 2500/1000 = 2
                    // plus 1 for the 500-byte remainder, which is 3 blocks; a 2000-byte file gives
                    // exactly 2.
                    if (fs.Length % blockSize > 0)
                    {
                        count = (int)(fs.Length / blockSize + 1);
                    }
                    else
                        count = (int)(fs.Length / blockSize);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return count;
        }

        /// <summary>
        /// 첨부파일 분할 블럭의 사이즈를 가져옴
        /// </summary>
        /// <param name="path"></param>
        /// <param name="partNum"></param>
        /// <param name="blockSize"></param>
        /// <returns></returns>
        private long GetFileBlockSize(string filePath, int partNum, long blockSize)
        {
            long size = 0;

            FileStream fs = null;
            try
            {
                FileInfo fi = new System.IO.FileInfo(filePath);
                if (fi.Exists)
                {
                    fs = fi.OpenRead();
                    if (!fs.CanRead || !fs.CanSeek)
                    {
                        return size;
                    }
                    // If the file reaches past the end of this part, the part is a full block. For
                    // a 2500-byte file with 1000-byte blocks, parts 1 and 2 return 1000. Part 3
                    // fails this test (2500 < 3000) and falls through to the remainder.
                    if (fs.Length >= blockSize * partNum)
                    {
                        return blockSize;
                    }

                    // Continuing the example, part 3 gets 2500 - 2000 = 500 bytes. Part 4 would
                    // get -500, which is not positive, so its size stays 0.
                    long remainder = fs.Length - (blockSize * (partNum - 1));
                    if (remainder > 0)
                    {
                        size = remainder;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return size;
        }

        /// <summary>
        /// 첨부파일 분할 버퍼를 가져옴
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="partNum"></param>
        /// <param name="blockSize"></param>
        /// <returns></returns>
        private byte[] GetFileBlockBuffer(string filePath, int partNum, long blockSize)
        {
            // The buffer stays null when the part size is 0, the file is missing, or the stream
            // cannot read or seek.
            byte[] buffer = null;

            FileStream fs = null;
            BinaryReader br = null;
            try
            {
                long size = GetFileBlockSize(filePath, partNum, blockSize);
                if (size > 0)
                {
                    FileInfo fi = new System.IO.FileInfo(filePath);
                    if (!fi.Exists)
                    {
                        return buffer;
                    }
                    fs = fi.OpenRead();
                    if (fs.CanRead && fs.CanSeek)
                    {
                        br = new BinaryReader(fs);
                        // The buffer is sized to this part's real length, so the last part is not
                        // padded to a full block.
                        buffer = new byte[size];
                        // Parts are numbered from 1, so part 1 starts at byte 0.
                        long position = blockSize * (partNum - 1);
                        br.BaseStream.Seek(position, System.IO.SeekOrigin.Begin);
                        br.Read(buffer, 0, buffer.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (br != null) br.Close();
                if (fs != null) fs.Close();
            }
            return buffer;
        }

        /// <summary>
        /// 첨부파일 전송
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="blockSize"></param>
        /// <param name="files"></param>
        /// <returns></returns>
        public bool AttachFileSend(string uid, int blockSize, string[] files)
        {
            // ret holds only the last part's result. It stays false when files is empty or when no
            // file has any blocks. A server error throws, which stops all later parts and files.
            bool ret = false;

            // One dictionary is reused for every part; its keys are removed and added again before
            // each InnerAttachFileSend call reads them.
            Dictionary<string, string> para = new Dictionary<string, string>();
            para.Add("uid", uid);
            para.Add("fileBlockSize", blockSize.ToString());
            long lblockSize = long.Parse(blockSize.ToString());

            // File numbers start at 1 and follow the order of the files array.
            int fileNum = 0;
            for (int i = 0; i < files.Length; i++)
            {
                fileNum++;

                if (para.ContainsKey("filePath"))
                    para.Remove("filePath");
                para.Add("filePath", files[i]);

                if (para.ContainsKey("fileNum"))
                    para.Remove("fileNum");
                para.Add("fileNum", fileNum.ToString());

                // 자동 분할 서비스 처리
                int blockNum = GetFileBlockCount(files[i], lblockSize);
                // Each part of a file is posted in turn, from part 1 to blockNum.
                for (int partNo = 1; partNo <= blockNum; partNo++)
                {
                    if (para.ContainsKey("partNum"))
                        para.Remove("partNum");
                    para.Add("partNum", partNo.ToString());

                    // This is the actual length of the part, passed as "blockSize"; the nominal
                    // size stays under "fileBlockSize".
                    long lngBlockSize = GetFileBlockSize(files[i], partNo, lblockSize);

                    if (para.ContainsKey("blockSize"))
                        para.Remove("blockSize");
                    para.Add("blockSize", lngBlockSize.ToString());

                    ret = InnerAttachFileSend(uid, para);
                }
            }

            return ret;
        }
        #endregion

        #region 첨부파일 정보
        /// <summary>
        /// 첨부파일 정보를 구함
        /// </summary>
        /// <param name="files"></param>
        public AttachInfo AttachFileInfo(string[] files)
        {
            // Names and sizes are joined with "|" in the same order. For example, a.txt (10 bytes)
            // and b.png (2048 bytes) give "a.txt|b.png" and "10|2048".
            string fileNames = string.Empty;
            string fileSizes = string.Empty;

            foreach (string filePath in files)
            {
                if (fileNames.Length > 0)
                    fileNames += "|";
                fileNames += Path.GetFileName(filePath);

                // FileInfo.Length throws FileNotFoundException for a missing file, so one bad path
                // stops the whole call before anything is posted.
                FileInfo fi = new FileInfo(filePath);
                
                if (fileSizes.Length > 0)
                    fileSizes += "|";
                fileSizes += fi.Length.ToString();
            }
            
            if (ProtocolService.Protocols == null)
                new ProtocolService().Refesh(CorpID, UserID);

            Protocol prt = ProtocolService.Protocols["P005"];

            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("fileName", fileNames);
            body.Add("fileSize", fileSizes);

            Dictionary<string, Dictionary<string, object>> parameter = new Dictionary<string, Dictionary<string, object>>();
            parameter.Add("header", MakeHeader("P005", ""));
            parameter.Add("body", body);


            string request = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);
            string responseText = DoPost(prt.Url, request);

            Response res = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(responseText);
            if (res.Code != "0")
                throw new Exception(res.Message);

            // The result is converted to its string form and then parsed into AttachInfo, whose
            // property names match the keys mid, did, uid and blockSize.
            AttachInfo info = Newtonsoft.Json.JsonConvert.DeserializeObject<AttachInfo>(res.Result.ToString());

            return info;
        }
        #endregion
    }
    #region 첨부파일 정보
    /// <summary>
    /// 첨부파일 정보
    /// </summary>
    public class AttachInfo
    {
        /// <summary>
        /// These backing fields hold the values that Json.NET fills through the lowercase
        /// properties when it parses the P005 result.
        /// </summary>
        private string _mid;
        /// <summary>
        /// 첨부파일 mid
        /// </summary>
        public string mid
        {
            get { return _mid; }
            set { _mid = value; }
        }

        private string _did;
        /// <summary>
        /// 첨부파일 did
        /// </summary>
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }

        private string _uid;
        /// <summary>
        /// 첨부파일 uid
        /// </summary>
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// blockSize is an int here, matching the int blockSize parameter of AttachFileSend.
        /// </summary>
        private int _blockSize;
        /// <summary>
        /// 첨부파일 분할 블럭 사이즈
        /// </summary>
        public int blockSize
        {
            get { return _blockSize; }
            set { _blockSize = value; }
        }
    }
    #endregion
}
